/*
 * When enabled, closes the popup canvas's leaderboard panel if that singleton exists.
 */
using UnityEngine;
using Welrinor;

public class HideMogasLeaderboard : MonoBehaviour
{
    
    void OnEnable()
    {
        if (WelrinorSingletonSafe<PopupCanvas>.HasInstance)
        {
            WelrinorSingletonSafe<PopupCanvas>.Instance.mogasLeaderboardPlane.Close();
        }
    }
}
