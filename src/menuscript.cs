/*
 * Keeps the current level number in a static any script can read.
 */
using UnityEngine;
public class menuscript : MonoBehaviour
{
    public static int levelnum1;
}
