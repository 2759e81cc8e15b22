/*
 * A scene singleton that holds one animated panel reference and has no behaviour of its own.
 */
using Welrinor;

public class PopupCanvas : WelrinorSingletonSafe<PopupCanvas>
{
    public TweenMe mogasLeaderboardPlane;
}
