/*
 * Drives the UI behaviours through Make, Click and PlayerLoop.Run, then checks sprites, active
 * flags, layout values and RectTransform offsets. The screen-dependent tests switch away from
 * 1080x1920 with Screen.SetResolution and put 1080x1920 back in finally. Time scale, system
 * language and the editor flags are restored the same way, since all of them are shared static
 * state. Sprites carry only a name, so the assertions compare instances with Same.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Welrinor;
using Xunit;

public class UITests : SceneTest
{
    /// <summary>
    /// Builds one named sprite per argument, in argument order.
    /// </summary>
    static Sprite[] Sprites(params string[] names)
    {
        return System.Array.ConvertAll(names, n => new Sprite { name = n });
    }

    [Fact]
    public void MenuButtonsUIHidesOnWakeShowsOnceAndHidesAfterClosingInUnscaledTime()
    {
        // Make wakes MenuButtonsUI after its menu field is set, and waking hides the panel.
        TweenMe panel = Make<TweenMe>();
        MenuButtonsUI menu = Make<MenuButtonsUI>(m => m.menu = panel);
        Assert.False(panel.gameObject.activeSelf);
        // With timeScale at zero, the 0.5 s runs still finish both showing and closing, so both
        // tweens run on unscaled time.
        Time.timeScale = 0;
        try
        {
            menu.Show();
            PlayerLoop.Run(0.5f);
            Assert.True(panel.gameObject.activeSelf);
            Assert.Equal(Vector3.one, panel.transform.localScale);
            // A second Show while the panel is already shown leaves the scale at one straight
            // away.
            menu.Show();
            Assert.Equal(Vector3.one, panel.transform.localScale);
            // Close keeps the panel active until its tween has run; the panel is hidden only after
            // the 0.5 s run.
            menu.Close();
            Assert.True(panel.gameObject.activeSelf);
            PlayerLoop.Run(0.5f);
            Assert.False(panel.gameObject.activeSelf);
        }
        finally
        {
            Time.timeScale = 1;
        }
    }

    [Fact]
    public void HelpScreenUIButtonOpensItsTabOnOneContentLoadedFromResources()
    {
        GameObject prefab = new GameObject("HelpScreenContent");
        prefab.AddComponent<HelpScreenUIContent>();
        Child(prefab, "BallsPage");
        Child(prefab, "SparePage");
        // The content is loaded by this resource name, and the instance under HelpScreenUI keeps
        // the prefab's name.
        Resources.Add("HelpScreenContent", prefab);
        HelpScreenUIButton button = Make<HelpScreenUIButton>();
        // After two clicks there is still one content child under HelpScreenUI. Every child is
        // ui.content, and only BallsPage is active.
        Click(button);
        Click(button);
        HelpScreenUI ui = WelrinorSingletonSafe<HelpScreenUI>.Instance;
        List<string> shown = new List<string>();
        foreach (Transform content in ui.transform)
        {
            Assert.Same(ui.content.gameObject, content.gameObject);
            foreach (Transform page in content)
            {
                shown.Add(page.gameObject.name + "=" + page.gameObject.activeSelf);
            }
        }
        Assert.Equal("HelpScreenContent", ui.content.gameObject.name);
        Assert.Equal(new[] { "BallsPage=True", "SparePage=False" }, shown);
    }

    [Fact]
    public void HowToPlayHelpButtonShowsTheHelpPanel()
    {
        TweenMe panel = Make<TweenMe>();
        // The panel is hidden after Make so that the click is what shows it.
        panel.gameObject.SetActive(false);
        Make<HowToPlayHelp>(h => h.panel = panel);
        Click(Make<HowToPlayHelpButton>());
        Assert.True(panel.gameObject.activeSelf);
    }

    [Fact]
    public void HideMogasLeaderboardClosesThePlaneOnlyWhenAPopupCanvasExists()
    {
        // With no PopupCanvas present, this Make must neither throw nor create one.
        Make<HideMogasLeaderboard>();
        Assert.False(WelrinorSingletonSafe<PopupCanvas>.HasInstance);
        TweenMe plane = Make<TweenMe>();
        Make<PopupCanvas>(p => p.mogasLeaderboardPlane = plane);
        Make<HideMogasLeaderboard>();
        // Closing tweens the plane's scale to zero within 0.5 s.
        PlayerLoop.Run(0.5f);
        Assert.Equal(Vector3.zero, plane.transform.localScale);
    }

    [Fact]
    public void ImageBlinkerStepsThroughItsImagesFromTheSecondWithOneTimer()
    {
        Sprite[] sprites = Sprites("a", "b", "c");
        ImageBlinker blinker = Make<ImageBlinker>(b => b.images = sprites);
        List<Sprite> shown = new List<Sprite>();
        // After a 0.05 s lead, each following 0.5 s run advances one image, showing b, c and then
        // a. So the first swap goes to the second image and the sequence wraps around.
        PlayerLoop.Run(0.05f);
        for (int i = 0; i < 3; i++)
        {
            PlayerLoop.Run(0.5f);
            shown.Add(blinker.GetComponent<Image>().sprite);
        }
        Assert.Equal(new[] { sprites[1], sprites[2], sprites[0] }, shown);
        // Setting the blink time twice must leave one timer. After 0.55 s the image has advanced
        // once, from a to b; two timers would have reached c.
        blinker.UpdateBlinkTime(0.5f);
        blinker.UpdateBlinkTime(0.5f);
        PlayerLoop.Run(0.55f);
        Assert.Same(sprites[1], blinker.GetComponent<Image>().sprite);
    }

    [Fact]
    public void ResourceImageBlinkerLoadsTheSpritesDirectlyInItsFolder()
    {
        Sprite[] sprites = Sprites("a", "b", "old");
        Resources.Add("Lamps/a", sprites[0]);
        Resources.Add("Lamps/b", sprites[1]);
        Resources.Add("Lamps/Old/c", sprites[2]);
        // Only Lamps/a and Lamps/b lie directly in the folder, so Lamps/Old/c is left out. After
        // 0.55 s the image has moved on to the second sprite.
        ResourceImageBlinker blinker = Make<ResourceImageBlinker>(b => b.folderPath = "Lamps");
        PlayerLoop.Run(0.55f);
        Assert.Equal(new[] { sprites[0], sprites[1] }, blinker.images);
        Assert.Same(sprites[1], blinker.GetComponent<Image>().sprite);
    }

    [Fact]
    public void ImageLocalizationSwapsBothRenderersOnlyForOtherLanguages()
    {
        Sprite english = new Sprite { name = "en" };
        Sprite other = new Sprite { name = "other" };
        // The sprites are assigned in setup, so both renderers hold the English sprite before the
        // component wakes.
        System.Func<ImageLocalization> make = () => Make<ImageLocalization>(l =>
        {
            l.nonEnglish = other;
            l.gameObject.AddComponent<SpriteRenderer>().sprite = english;
            l.gameObject.AddComponent<Image>().sprite = english;
        });
        ImageLocalization kept = make();
        // The kept instance wakes and runs a frame while the language is still English. French is
        // set only before the second instance is made.
        PlayerLoop.Run(0.02f);
        Application.systemLanguage = SystemLanguage.French;
        try
        {
            ImageLocalization swapped = make();
            PlayerLoop.Run(0.02f);
            Assert.Same(english, kept.GetComponent<SpriteRenderer>().sprite);
            Assert.Same(other, swapped.GetComponent<SpriteRenderer>().sprite);
            Assert.Same(other, swapped.GetComponent<Image>().sprite);
        }
        finally
        {
            Application.systemLanguage = SystemLanguage.English;
        }
    }

    [Fact]
    public void HideInEditorHidesOnlyWhileEditingAndRestoresOnDisable()
    {
        // HideInEditor acts when the editor flag is set and the game is not playing.
        Application.isEditor = true;
        Application.isPlaying = false;
        try
        {
            // Alpha is 0 while the object is active and returns to 1 once the object is
            // deactivated.
            CanvasGroup group = Make<HideInEditor>().GetComponent<CanvasGroup>();
            Assert.Equal(0, group.alpha);
            group.gameObject.SetActive(false);
            Assert.Equal(1, group.alpha);
        }
        finally
        {
            Application.isEditor = false;
            Application.isPlaying = true;
        }
    }

    [Fact]
    public void RenderOrderBringsItsRenderer()
    {
        // Make adds only RenderOrder, so the Renderer found afterwards came with that component.
        Assert.NotNull(Make<RenderOrder>().GetComponent<Renderer>());
    }

    [Fact]
    public void ResolutionItemPicksByAspectOnlyWhenEnabled()
    {
        GameObject min = new GameObject("min"), max = new GameObject("max");
        // At 1080x1920 the min object is shown and the max object hidden when the component wakes.
        ResolutionItem item = Make<ResolutionItem>(i => { i.minObj = min; i.maxObj = max; });
        Assert.True(min.activeSelf);
        Assert.False(max.activeSelf);
        // Changing to 1536x2048 moves the aspect from 0.5625 to 0.75. Nothing changes until the
        // component is re-enabled, and then max replaces min.
        Screen.SetResolution(1536, 2048, true);
        try
        {
            Assert.True(min.activeSelf);
            item.enabled = false;
            item.enabled = true;
            Assert.False(min.activeSelf);
            Assert.True(max.activeSelf);
        }
        finally
        {
            Screen.SetResolution(1080, 1920, true);
        }
    }

    [Fact]
    public void ResolutionLayoutSetsGridValuesWhenNarrowAndLineValuesWhenWide()
    {
        GridLayoutGroup grid = Make<GridLayoutGroup>();
        Make<ResolutionLayout>(l =>
        {
            // Private fields are set before wake through Set. The grid copies minSpacing whole and
            // takes the x and y of minPosition as its anchoredPosition.
            Set(l, "isGridLayout", true);
            Set(l, "layoutGroup", grid);
            Set(l, "minSpacing", new Vector2(1, 2));
            Set(l, "minPosition", new Vector3(3, 4, 0));
        });
        Assert.Equal(new Vector2(1, 2), grid.spacing);
        Assert.Equal(new Vector2(3, 4), grid.GetComponent<RectTransform>().anchoredPosition);
        // In landscape the max values apply. A line layout takes only the x of maxSpacing, 5, as
        // its single spacing.
        Screen.SetResolution(1920, 1080, true);
        try
        {
            HorizontalOrVerticalLayoutGroup line = Make<HorizontalOrVerticalLayoutGroup>();
            Make<ResolutionLayout>(l =>
            {
                Set(l, "layoutGroup", line);
                Set(l, "maxSpacing", new Vector2(5, 9));
                Set(l, "maxPosition", new Vector3(6, 7, 0));
            });
            Assert.Equal(5, line.spacing);
            Assert.Equal(new Vector2(6, 7), line.GetComponent<RectTransform>().anchoredPosition);
        }
        finally
        {
            Screen.SetResolution(1080, 1920, true);
        }
    }

    [Fact]
    public void SetBorderInsetsOnEnableOnScreenChangeAndForTheHeaderOnly()
    {
        // A border of 10 insets all four sides after the first frame: offsetMin becomes (10,10)
        // and offsetMax (-10,-10).
        SetBorder border = Make<SetBorder>(b => b.border = 10);
        RectTransform rt = border.GetComponent<RectTransform>();
        PlayerLoop.Run(0.02f);
        Assert.Equal(new Vector2(10, 10), rt.offsetMin);
        Assert.Equal(new Vector2(-10, -10), rt.offsetMax);
        // offsetMin is cleared so that the next check shows the inset was applied again after the
        // screen changed.
        rt.offsetMin = Vector2.zero;
        Screen.SetResolution(1920, 1080, true);
        try
        {
            PlayerLoop.Run(0.02f);
            Assert.Equal(new Vector2(10, 10), rt.offsetMin);
        }
        finally
        {
            Screen.SetResolution(1080, 1920, true);
        }
        // In header-only mode, a border of 20 leaves offsetMin at zero and moves only the top edge
        // down by 20.
        border.setHeaderOnly = true;
        border.SetNewBorder(20);
        PlayerLoop.Run(0.02f);
        Assert.Equal(Vector2.zero, rt.offsetMin);
        Assert.Equal(new Vector2(0, -20), rt.offsetMax);
    }

    [Fact]
    public void ShowRandomHostShowsOneDirectChildAtARandomPosition()
    {
        // There are three direct children, each with an inner child. hosts counts only the three,
        // exactly one of them is shown, and with a single random position the object moves to
        // (7,8,0).
        ShowRandomHost show = Make<ShowRandomHost>(s =>
        {
            s.randomPositions = new[] { new Vector3(7, 8, 0) };
            for (int i = 0; i < 3; i++)
            {
                Child(Child(s.gameObject, "host" + i), "inner");
            }
        });
        Assert.Equal(3, show.hosts.Count);
        Assert.Single(show.hosts, h => h.activeSelf);
        Assert.Equal(new Vector3(7, 8, 0), show.transform.localPosition);
    }

    [Fact]
    public void OrientationVisibilityHidesPortraitOnlyObjectsInLandscape()
    {
        OrientationVisibility portrait = Make<OrientationVisibility>();
        // The default visibleOrientation keeps the first object visible in portrait; the second is
        // set to Landscape.
        OrientationVisibility landscape = Make<OrientationVisibility>(o => o.visibleOrientation = DeviceOrientationMonitor.Orientation.Landscape);
        PlayerLoop.Run(0.02f);
        // At 1920x1080 one frame hides the portrait object and shows the landscape one. After
        // 1080x1920 is restored, one more frame shows the portrait object again.
        Screen.SetResolution(1920, 1080, true);
        try
        {
            PlayerLoop.Run(0.02f);
            Assert.False(portrait.gameObject.activeSelf);
            Assert.True(landscape.gameObject.activeSelf);
        }
        finally
        {
            Screen.SetResolution(1080, 1920, true);
        }
        PlayerLoop.Run(0.02f);
        Assert.True(portrait.gameObject.activeSelf);
    }
}
