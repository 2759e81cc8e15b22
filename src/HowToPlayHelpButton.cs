/*
 * On click, shows the how-to-play help singleton after the base click handling.
 */
using UnityEngine;
using Welrinor;

public class HowToPlayHelpButton : WelrinorButtonInteractable
{
    
    protected override void OnClick()
    {
        base.OnClick();
        WelrinorSingletonSafe<HowToPlayHelp>.Instance.Show();
    }
}
