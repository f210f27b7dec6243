/*
 * Holds the level's UI references (bomb, three sliders, tutorial panels) and publishes itself
 * through the static tc on Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchSwitch : MonoBehaviour
{
    public static TouchSwitch tc;
    public GameObject Bomb1;
    public Slider slide;
    public Slider slide2;
    public Slider slide3;
    public GameObject tutorial;
    public GameObject tutorial_f1;
    public GameObject tutorial_f2;

    void Start()
    {
        tc = this;
    }
}
