/*
 * xUnit tests that run levels through the level driver and check the countdown, track triggers,
 * crash, win, loss and brake tutorial. Time.timeScale, PlayerPrefs and switchhandler's flags are
 * statics shared by every test, so the constructor resets the ones a test can change, and level
 * clears the clone list.
 */
using UnityEngine;
using Xunit;

public class leveltests
{
    public leveltests()
    {
        // A brake sets timeScale to 0, which would freeze the countdown in later tests.
        Time.timeScale = 1;
        // With unlocker1 at 0 the brake tutorial is allowed; the last test sets it to 1.
        PlayerPrefs.SetInt("unlocker1", 0);
    }

    [Fact]
    public void timer_counts_down_and_ends_the_game_at_zero()
    {
        level game = new level(15);
        // Level 15 starts at 250. One second (64 frames) takes the timer to 249, and 249 more
        // seconds reach 0 and end the game.
        Assert.Equal("250", game.sw.timetext.text);
        game.step("1", 1);
        Assert.Equal("249", game.sw.timetext.text);
        Assert.False(switchhandler.gameisover);
        game.step("249", 2);
        Assert.Equal("0", game.sw.timetext.text);
        Assert.True(switchhandler.gameisover);
    }

    [Fact]
    public void level_outside_the_table_ends_the_game_on_the_first_frame()
    {
        level game = new level(16);
        // "0.01" runs exactly one frame, enough for a level with no time entry to end the game.
        game.step("0.01", 1);
        Assert.True(switchhandler.gameisover);
        Assert.Equal("0", game.sw.timetext.text);
    }

    [Fact]
    public void track_triggers_count_pieces_set_barriers_and_switches()
    {
        level game = new level(1);
        // trackcount is static and earlier tests may have changed it.
        switchhandler.trackcount = 0;
        GameObject piece = game.step("asd", 1);
        Assert.Equal(1, switchhandler.trackcount);
        Assert.False(piece.activeSelf);
        for (int i = 1; i <= 5; i++)
        {
            // Each switchoff/removebarrier pair is expected to leave trackcount at i-1 with both
            // switch buttons shown; a sixth switchoff hides them.
            game.step("switchoff", 1);
            game.step("removebarrier" + i, 2);
            Assert.Equal(i - 1, switchhandler.trackcount);
            Assert.True(game.sw.switchbtn.activeSelf && game.sw.switchbtn2.activeSelf);
        }
        game.step("switchoff", 3);
        Assert.False(game.sw.switchbtn.activeSelf || game.sw.switchbtn2.activeSelf);
        game.step("movetrain", 4);
        Assert.True(switchhandler.moveoppo);
    }

    [Fact]
    public void crash_ends_the_game_clones_the_bomb_at_the_barrier_and_zeroes_the_sliders()
    {
        level game = new level(2);
        // The index 7 becomes the trigger's z, which the bomb clone is expected to copy;
        // Assert.Single relies on made being cleared by level.
        game.step("gameoverr", 7);
        Assert.True(switchhandler.gameisover);
        Assert.True(game.tc.Bomb1.activeSelf);
        GameObject clone = Assert.Single(GameObject.made);
        Assert.True(clone.activeSelf);
        Assert.Equal(7, clone.transform.position.z);
        Assert.Equal(0, game.tc.slide.value + game.tc.slide2.value + game.tc.slide3.value);
    }

    [Fact]
    public void win_stops_the_time_limit_and_zeroes_the_sliders()
    {
        level game = new level(6);
        game.step("1", 1);
        game.step("gamewin", 2);
        Assert.Equal(0, game.tc.slide.value + game.tc.slide2.value + game.tc.slide3.value);
        // Level 6 shows 59 after one second; the win then stops the countdown, so 62 more seconds
        // neither change it nor end the game.
        game.step("62", 3);
        Assert.Equal("59", game.sw.timetext.text);
        Assert.False(switchhandler.gameisover);
        Assert.True(switchhandler.gameiswin);
    }

    [Fact]
    public void loss_beats_win()
    {
        level game = new level(1);
        game.step("gamewin", 1);
        game.step("gameoverr", 2);
        // One frame after both triggers, the loss is expected to win out.
        game.step("0.01", 3);
        Assert.True(switchhandler.gameisover);
        Assert.False(switchhandler.gameiswin);
    }

    [Fact]
    public void brake_shows_the_tutorial_and_pauses_the_countdown()
    {
        level game = new level(1);
        game.step("applybrake", 1);
        Assert.True(game.tc.tutorial.activeSelf && game.tc.tutorial_f1.activeSelf);
        Assert.False(game.tc.tutorial_f2.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // With timeScale at 0, five seconds of frames have zero deltaTime, so level 1's timer is
        // expected to stay at 75.
        game.step("5", 2);
        Assert.Equal("75", game.sw.timetext.text);
    }

    [Fact]
    public void brake_tutorial_shows_once_a_level_and_never_once_unlocked()
    {
        level game = new level(1);
        game.step("applybrake", 1);
        // Closing the tutorial and unpausing by hand stands for the player dismissing it.
        game.tc.tutorial.SetActive(false);
        Time.timeScale = 1;
        game.step("applybrake", 2);
        Assert.False(game.tc.tutorial.activeSelf);
        PlayerPrefs.SetInt("unlocker1", 1);
        // A fresh level with unlocker1 set is expected neither to show the tutorial nor to pause.
        game = new level(1);
        game.step("applybrake", 1);
        Assert.False(game.tc.tutorial.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
