/*
 * Holds the scene name PlayerTriggers loads when the player enters this volume.
 */
using UnityEngine;

public class WinVolumeScript : MonoBehaviour
{
    public string nextLevel;

    public string GetNextLevel()
    {
        return nextLevel;
    }
}
