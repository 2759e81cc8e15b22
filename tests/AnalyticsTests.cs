/*
 * Checks the analytics helpers by capturing what they write to standard output while the shared
 * static flags are switched. Each test that changes Application.isEditor or
 * GlobalData.CurrentLevel restores it in a finally block, because that static state carries into
 * every test that runs after it.
 */
using UnityEngine;
using ValbeNex;
using Welrinor.OAuth;
using Xunit;

public class AnalyticsTests : SceneTest
{
    [Fact]
    public void NothingIsSentInTheEditor()
    {
        Application.isEditor = true;
        try
        {
            // An empty capture means the call wrote nothing at all while isEditor is true.
            Assert.Equal("", Capture(() => ValbeNexbaseAnalytics.SendLevelMonitorHit(4, 12, 900, "win", 3)));
        }
        finally
        {
            Application.isEditor = false;
        }
    }

    [Fact]
    public void LevelMonitorHitLogsFourEventsEachTaggedWithTheLevelAndScene()
    {
        GlobalData.CurrentLevel = 2;
        try
        {
            // Each event is preceded by a screen line that names the current level, 2, and not the
            // level 4 passed in; the screen_class matches scene 0, which the SceneTest constructor
            // loads.
            string screen = "SetCurrentScreen Level 2 screen_class=Unity-Scene0\n";
            Assert.Equal(
                screen + "LogEvent level_monitor level=4 balls=12 score=900 result=win\n" +
                screen + "LogEvent level_end level_name=Level 4 success=win\n" +
                screen + "LogEvent level_up level=4 value=3\n" +
                screen + "LogEvent post_score level=4 score=12 value=12\n",
                Capture(() => ValbeNexbaseAnalytics.SendLevelMonitorHit(4, 12, 900, "win", 3)));
        }
        finally
        {
            GlobalData.CurrentLevel = 1;
        }
    }

    [Fact]
    public void HelpersSendThroughTheSelectContentChannel()
    {
        string output = Capture(() => ValbeNexbaseAnalytics.SendAdminGiftHit(new AdminGift { Id = "g7", AwardCoins = 50 }));
        // Only the tail is checked, so any lines written before the select_content event are
        // allowed.
        Assert.EndsWith("LogEvent select_content content_type=AdminGift item_id=g7 value=50\n", output);
    }
}
