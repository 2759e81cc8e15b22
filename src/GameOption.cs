/*
 * Awake sets Instance to this component, so the last one awakened wins and exposes testCoin
 * globally.
 */
using UnityEngine;

public class GameOption : MonoBehaviour
{
    public static GameOption Instance;

    public int testCoin = 0;

    public void Awake()
    {
        Instance = this;
    }
}
