/*
 * On click, opens the help screen singleton on this button's configured tab.
 */
using UnityEngine;
using Welrinor;

public class HelpScreenUIButton : WelrinorButtonInteractable
{
    public HelpScreenUI.TabType tab;
    
    protected override void OnClick()
    {
        base.OnClick();
        WelrinorSingletonSafe<HelpScreenUI>.Instance.Show(tab);
    }
}
