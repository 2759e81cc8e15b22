/*
 * Controls one tweened menu through a singleton that hides it on Awake; Show skips menu.Show when
 * the menu is already active, and Close passes Hide to menu.Close as a callback.
 */
using UnityEngine;

public class MenuButtonsUI : Welrinor.WelrinorSingletonSafe<MenuButtonsUI>
{
   public TweenMe menu;

    private void Awake()
    {
        base.Awake();
        Hide();
    }

    public void Show()
    {
        if (this != null)
        {
            if (!menu.isActiveAndEnabled)
                menu.Show();
        }
    }

    public void Hide()
    {
        if (this != null && menu != null && menu.gameObject != null)
        {
            menu.gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        if (this != null)
        {
            menu.Close(() => { Hide(); });
        }
    }
}
