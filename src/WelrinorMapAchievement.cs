/*
 * Serializable data for one map achievement: its level, three animation names and gem rewards.
 */
using System;
using UnityEngine;


[Serializable]
public class WelrinorMapAchievement
{
    public int Level;

    public string LockedAnim;

    public string UnlockedAnim;

    public string OpeningAnim;

    public int[] RewardGems;
}
