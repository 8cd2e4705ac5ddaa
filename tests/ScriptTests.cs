using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's keys, time, level and console are shared, and xunit runs a class's tests one at a time.
public class ScriptTests
{
    /// <summary>
    /// xunit builds a new instance for each test, so each test captures into its own empty writer.
    /// </summary>
    readonly StringWriter console = new StringWriter();
    static readonly string ChestSound = "sound chestSound at (1, 2, 3)" + Environment.NewLine;

    public ScriptTests()
    {
        Console.SetOut(console);
        Input.keys.Clear();
        Application.loadedLevelName = null;
    }

    static Animation Animated(params string[] states)
    {
        var animation = new GameObject("animated").AddComponent<Animation>();
        foreach (var state in states) animation.AddClip(new AnimationClip { name = state }, state);
        animation.clip = new AnimationClip { name = states[0] };
        return animation;
    }

    /// <summary>
    /// The position (1, 2, 3) is what ChestSound expects. Setting the fields through dynamic
    /// requires the script to expose them publicly.
    /// </summary>
    static (GameObject, Animation) Trigger(Type script)
    {
        var trigger = new GameObject("trigger");
        trigger.transform.position = new Vector3(1, 2, 3);
        var chest = Animated("open");
        dynamic component = trigger.AddComponent(script);
        component.chestSound = new AudioClip { name = "chestSound" };
        component.treasureChest = chest.gameObject;
        return (trigger, chest);
    }

    /// <summary>
    /// The collider is passed as the single argument of OnTriggerEnter; a method taking no
    /// parameter would get none.
    /// </summary>
    static void Enter(GameObject trigger, string tag) =>
        trigger.SendMessage("OnTriggerEnter", new GameObject("collider") { tag = tag }.AddComponent<Collider>());

    /// <summary>
    /// Sends Start, then requires each named state to be on layer 1 with WrapMode.Once.
    /// </summary>
    static void AssertStarted(Animation animation, params string[] states)
    {
        animation.gameObject.SendMessage("Start");
        foreach (var state in states)
        {
            Assert.Equal(1, animation[state].layer);
            Assert.Equal(WrapMode.Once, animation[state].wrapMode);
        }
    }

    [Theory]
    [InlineData(typeof(Anim), "Player")]
    [InlineData(typeof(AnimDoorT), "Door")]
    [InlineData(typeof(AnimOver), "Over")]
    [InlineData(typeof(AnimPath), "Untagged")]
    public void OneShotTriggerFiresOnItsTagThenIsGone(Type script, string tag)
    {
        var (trigger, chest) = Trigger(script);
        Enter(trigger, "Enemy");
        Assert.False(chest.isPlaying);
        Assert.True(trigger);
        Enter(trigger, tag);
        Assert.True(chest.IsPlaying("open"));
        Assert.False(trigger);
        Assert.Equal(ChestSound, console.ToString());
    }

    [Theory]
    [InlineData(typeof(Anim2))]
    [InlineData(typeof(Anim3))]
    [InlineData(typeof(Anim4))]
    [InlineData(typeof(AnimNotDestroy))]
    public void RepeatingTriggerFiresOnEveryPlayerEntry(Type script)
    {
        var (trigger, chest) = Trigger(script);
        Enter(trigger, "Player");
        // Stopping between entries means the final IsPlaying proves the second entry restarted the
        // chest; two sound lines and a live trigger are expected.
        chest.Stop();
        Enter(trigger, "Player");
        Assert.True(chest.IsPlaying("open"));
        Assert.True(trigger);
        Assert.Equal(ChestSound + ChestSound, console.ToString());
    }

    [Fact]
    public void PickupWakesItsAnimatorOnAnyEntry()
    {
        var pickup = new GameObject("pickup");
        var script = pickup.AddComponent<AnimatorPickup>();
        script.targetAnimator = new GameObject("door").AddComponent<Animator>();
        script.sound = new AudioClip { name = "pickupSound" };
        // After Start the Animator must be off. Any tag must then turn it on, destroy the pickup
        // and play the sound at (0, 0, 0), because the pickup's position is never set.
        pickup.SendMessage("Start");
        Assert.False(script.targetAnimator.enabled);
        Enter(pickup, "Enemy");
        Assert.True(script.targetAnimator.enabled);
        Assert.False(pickup);
        Assert.Equal("sound pickupSound at (0, 0, 0)" + Environment.NewLine, console.ToString());
    }

    [Theory]
    [InlineData(typeof(AnimationStopTimer), false, true, null)]
    [InlineData(typeof(DestroyGOTimer), true, false, null)]
    [InlineData(typeof(Level111Timer), true, true, "111")]
    [InlineData(typeof(MenuLevelTimer), true, true, "MenuLevel")]
    public void TimerActsOnceItsSecondsAreSpent(Type script, bool playing, bool alive, string level)
    {
        var animation = Animated("idle");
        animation.Play();
        var timer = animation.gameObject;
        dynamic component = timer.AddComponent(script);
        // With 2 s and frames of 1.5 s, the first Update leaves time in hand, and nothing may
        // change yet. The second passes 3 s in all. Then AnimationStopTimer must stop the clip,
        // DestroyGOTimer must destroy the object, and the level timers must load "111" or
        // "MenuLevel".
        component.timer = 2f;
        Time.deltaTime = 1.5f;
        timer.SendMessage("Update");
        Assert.Equal((true, true, null), (animation.isPlaying, (bool)timer, Application.loadedLevelName));
        timer.SendMessage("Update");
        Assert.Equal((playing, alive, level), (animation.isPlaying, (bool)timer, Application.loadedLevelName));
    }

    [Fact]
    public void KittenEventsPlaysTheHeldKeysStateAndMeowWinsOverIthcing()
    {
        var animation = Animated("Ithcing", "Meow");
        animation.gameObject.AddComponent<kittenEvents>();
        AssertStarted(animation, "Ithcing", "Meow");
        Input.keys.Add("c");
        animation.gameObject.SendMessage("Update");
        Assert.True(animation.IsPlaying("Ithcing"));
        Input.keys.Add("m");
        animation.gameObject.SendMessage("Update");
        Assert.True(animation.IsPlaying("Meow"));
        Assert.False(animation.IsPlaying("Ithcing"));
    }

    [Theory]
    [InlineData(typeof(kittenIthcing), "kittAll_Ithcing", "c")]
    [InlineData(typeof(kittenMeow), "kittAll_Meow", "m")]
    public void KittenPlaysItsStateOnlyOnItsKey(Type script, string state, string key)
    {
        var animation = Animated(state);
        animation.gameObject.AddComponent(script);
        AssertStarted(animation, state);
        // With no key held nothing may play; holding the script's own key must start its single
        // state.
        animation.gameObject.SendMessage("Update");
        Assert.False(animation.isPlaying);
        Input.keys.Add(key);
        animation.gameObject.SendMessage("Update");
        Assert.True(animation.IsPlaying(state));
    }
}
