/*
 * Exercises engine-facing behaviours by building them with Make, advancing time through
 * PlayerLoop.Run, and checking active flags, positions, captured console output and destroyed
 * objects. The two AIPlayer subclasses give Create one type that accepts only an ArenaSession and
 * one that accepts nothing, so the choice depends on IsSuitableFor. Tests that change
 * Time.timeScale or Application.isPlaying restore them in finally, because that static state
 * carries into later tests. Destroyed objects are checked with == null, which relies on object
 * equality treating a destroyed object as null.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Welrinor;
using Yurowm.GameCore;
using Xunit;

public class ArenaSession : SessionInfo { }

/// <summary>
/// As a concrete AIPlayer subclass it is among the inheritor types, but it rejects every session,
/// so Create must never return it.
/// </summary>
public class NeverPlayer : AIPlayer
{
    public override bool IsSuitableFor(SessionInfo session) { return false; }
    public override IEnumerator Work(SessionInfo session) { yield break; }
}

public class ArenaPlayer : AIPlayer
{
    public override bool IsSuitableFor(SessionInfo session) { return session is ArenaSession; }
    public override IEnumerator Work(SessionInfo session) { yield break; }
}

public class ObjectTests : SceneTest
{
    [Fact]
    public void AIPlayerCreateGivesANewSuitablePlayerOrNone()
    {
        ArenaSession arena = new ArenaSession();
        // Create returns an ArenaPlayer for an ArenaSession and a different instance on each call.
        // It returns null for a plain SessionInfo, which neither player accepts.
        AIPlayer first = AIPlayer.Create(arena);
        Assert.IsType<ArenaPlayer>(first);
        Assert.NotSame(first, AIPlayer.Create(arena));
        Assert.Null(AIPlayer.Create(new SessionInfo()));
    }

    [Fact]
    public void DelayedDisableShowsTargetsAndHidesThemAfterTheDelayUnlessDisabled()
    {
        GameObject target = new GameObject("target");
        target.SetActive(false);
        // With timeScale at zero, the 0.9 s and 0.2 s runs still reach the 1 s delay, which shows
        // that the delay counts unscaled time.
        Time.timeScale = 0;
        try
        {
            // Make keeps the object inactive while delay and toDisable are set, so the target is
            // shown when the component first enables.
            DelayedDisable delayed = Make<DelayedDisable>(d => { d.delay = 1; d.toDisable = new[] { target }; });
            Assert.True(target.activeSelf);
            PlayerLoop.Run(0.9f);
            Assert.True(target.activeSelf);
            PlayerLoop.Run(0.2f);
            Assert.False(target.activeSelf);
            // Turning enabled off and on shows the target again, so the showing happens on every
            // enable.
            delayed.enabled = false;
            delayed.enabled = true;
            Assert.True(target.activeSelf);
            // Disabled while the timer is pending: 1.2 s is past the 1 s delay, yet the target
            // stays visible.
            delayed.enabled = false;
            PlayerLoop.Run(1.2f);
            Assert.True(target.activeSelf);
        }
        finally
        {
            Time.timeScale = 1;
        }
    }

    [Fact]
    public void DoNotDestroyKeepsItsObjectThroughSceneLoads()
    {
        DoNotDestroy kept = Make<DoNotDestroy>();
        GameObject plain = new GameObject("plain");
        // Loading scene 1 destroys the plain object. The kept object is destroyed by hand at the
        // end so it does not survive into later tests.
        SceneManager.LoadScene(1);
        Assert.True(plain == null);
        Assert.False(kept == null);
        UnityEngine.Object.Destroy(kept.gameObject);
    }

    /// <summary>
    /// An endless coroutine that calls step once each time it resumes, so the count of calls tracks
    /// the frames it ran.
    /// </summary>
    static IEnumerator Count(Action step)
    {
        while (true)
        {
            step();
            yield return null;
        }
    }

    // Disables the component while a coroutine and a tween on its object run.
    static (int, bool) DisableWhileRunning(MonoBehaviour behaviour)
    {
        int steps = 0;
        bool called = false;
        behaviour.StartCoroutine(Count(() => steps++));
        // The 0.2 s call is bound to the behaviour's object. After 0.05 s plus 0.5 s it is well
        // past due, so called shows whether disabling stopped it.
        LeanTween.delayedCall(behaviour.gameObject, 0.2f, () => called = true);
        PlayerLoop.Run(0.05f);
        behaviour.enabled = false;
        // Subtracting the steps counted before disabling makes the first result the number of
        // frames the coroutine ran after it was disabled.
        int before = steps;
        PlayerLoop.Run(0.5f);
        return (steps - before, called);
    }

    [Fact]
    public void DisablingGEAnimStopsItsCoroutinesAndTweensButGEAnimSystemOnlyItsCoroutines()
    {
        // Disabling GEAnim stops both the coroutine and the tween, while disabling GEAnimSystem
        // stops the coroutine but lets the tween fire.
        Assert.Equal((0, false), DisableWhileRunning(Make<GEAnim>()));
        Assert.Equal((0, true), DisableWhileRunning(Make<GEAnimSystem>()));
    }

    [Fact]
    public void GameOptionInstanceIsTheLastToWake()
    {
        // Two instances wake in turn and Instance ends as the second, so each later wake replaces
        // the earlier one.
        Make<GameOption>();
        GameOption last = Make<GameOption>();
        Assert.Same(last, GameOption.Instance);
    }

    [Fact]
    public void MoveChaseReachesItsTargetAndCallsBackOnceWhenAFramePassesTheEnd()
    {
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(10, 0, 0);
        MoveChase chase = Make<MoveChase>();
        int calls = 0;
        // The second argument acts as the travel time. After 0.6 s of 1 s, the object has covered
        // 6 of the 10 units; another 0.5 s passes the end and lands exactly on the target.
        chase.Chase(target, 1, () => calls++);
        PlayerLoop.Run(0.3f, 0.3f);
        PlayerLoop.Run(0.3f, 0.3f);
        Assert.Equal(6, chase.transform.position.x, 3);
        PlayerLoop.Run(0.5f, 0.5f);
        Assert.Equal(new Vector3(10, 0, 0), chase.transform.position);
        // More frames after arrival leave calls at 1, so the callback fires once.
        PlayerLoop.Run(1, 0.1f);
        Assert.Equal(1, calls);
    }

    [Fact]
    public void WelrinorSceneActivatorShowsContentInItsSceneOnlyAndComplainsWhenEmpty()
    {
        GameObject item = new GameObject("item");
        WelrinorSceneActivator map = Make<WelrinorSceneActivator>(a => { a.myLevel = WelrinorSceneActivator.LevelEnum.MAP; a.content = new[] { item }; });
        item.transform.SetParent(map.transform);
        // The MAP content starts hidden, is shown after scene 3 loads and is hidden again after
        // scene 4 loads.
        Assert.False(item.activeSelf);
        SceneManager.LoadScene(3);
        Assert.True(item.activeSelf);
        SceneManager.LoadScene(4);
        Assert.False(item.activeSelf);
        // An empty content array writes the complaint to the error stream, which is captured by
        // passing true. The space before the newline is part of the expected text.
        string error = Capture(() => Make<WelrinorSceneActivator>(a => a.content = new GameObject[0]), true);
        Assert.Equal("WelrinorSceneActivator : Please initialized content \n", error);
        UnityEngine.Object.Destroy(map.gameObject);
    }

    [Fact]
    public void IosOnlyAndNonAndroidOnlyRemoveThemselvesInPlay()
    {
        IosOnly ios = null;
        // In play mode IosOnly logs a line and removes itself during Make, so the returned
        // reference compares equal to null; NonAndroidOnly does the same.
        Assert.Equal("Destroying: IosOnly\n", Capture(() => ios = Make<IosOnly>()));
        Assert.True(ios == null);
        Assert.True(Make<NonAndroidOnly>() == null);
        // With isPlaying false the component survives, so the removal is limited to play mode.
        Application.isPlaying = false;
        try
        {
            Assert.False(Make<IosOnly>() == null);
        }
        finally
        {
            Application.isPlaying = true;
        }
    }

    [Fact]
    public void SelfDestroyDestroysOrDeactivatesAfterItsLifeEachTimeEnabled()
    {
        // Both have a life of 0.5 s. After 0.4 s both are intact; after 0.6 s the default one is
        // destroyed and the one set up with Initialize has its object deactivated.
        SelfDestroy destroyed = Make<SelfDestroy>(s => s.life = 0.5f);
        SelfDestroy deactivated = Make<SelfDestroy>(s => s.Initialize(0.5f, SelfDestroy.KillType.DEACTIVATE));
        PlayerLoop.Run(0.4f);
        Assert.False(destroyed == null);
        Assert.True(deactivated.gameObject.activeSelf);
        PlayerLoop.Run(0.2f);
        Assert.True(destroyed == null);
        Assert.False(deactivated.gameObject.activeSelf);
        // Reactivating the object restarts the 0.5 s timer, so 0.6 s later it is deactivated
        // again.
        deactivated.gameObject.SetActive(true);
        PlayerLoop.Run(0.6f);
        Assert.False(deactivated.gameObject.activeSelf);
    }

    [Fact]
    public void ToggleAudioPlaysOnWakeAndSwitchesTheSource()
    {
        // The AudioSource is added in setup so that it exists before ToggleAudio wakes and starts
        // it playing.
        ToggleAudio toggle = Make<ToggleAudio>(t => t.gameObject.AddComponent<AudioSource>());
        AudioSource source = toggle.GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        // Toggle(false) both disables and stops the source, and Toggle(true) makes it play again.
        toggle.Toggle(false);
        Assert.False(source.enabled);
        Assert.False(source.isPlaying);
        toggle.Toggle(true);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void AudioEventSoundShotPlaysTheNamedClipOnce()
    {
        // The clip is registered under the name that SoundShot is given, and the capture shows
        // exactly one PlayOneShot of it.
        Resources.Add("pop", new AudioClip { name = "pop" });
        AudioEvent audio = Make<AudioEvent>(a => a.gameObject.AddComponent<AudioSource>());
        Assert.Equal("PlayOneShot pop\n", Capture(() => audio.SoundShot("pop")));
    }
}
