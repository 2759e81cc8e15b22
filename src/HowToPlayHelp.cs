/*
 * A scene singleton whose Show opens its assigned panel with the scale-in animation.
 */
using Welrinor;

public class HowToPlayHelp : WelrinorSingletonSafe<HowToPlayHelp>
{
    public TweenMe panel;

    public void Show()
    {
        panel.Show();
    }
}
