// Plays the Unity host's part: builds one small scene holding each script in src/ on its own
// GameObject, wired as the inspector would (named placeholder clips, no art), then sends Start,
// trigger entries, Update frames and held keys through GameObject.SendMessage, and after each
// step prints one line a script of what now holds. Sound lines come from the UnityEngine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Four lists pair each host object with a closure that reports its state. Step sends one message
// to one list and prints that object's report right after its message. Start reaches every list
// before any trigger, Update or key step. The timers' seconds (0.5, 1, 1.5 and 2) match the time
// passed after frames 1 to 4 at a deltaTime of 0.5.
var triggers = new List<(GameObject, Func<string>)>();
var timers = new List<(GameObject, Func<string>)>();
var kittens = new List<(GameObject, Func<string>)>();
// Step stops these clips before each step: every trigger's chest and every kitten. The
// AnimationStopTimer clip is not added, so its playing state carries across steps.
var ended = new List<Animation>();

foreach (var type in new[] { typeof(Anim), typeof(Anim2), typeof(Anim3), typeof(Anim4),
    typeof(AnimDoorT), typeof(AnimNotDestroy), typeof(AnimOver), typeof(AnimPath) })
{
    var trigger = new GameObject(type.Name);
    // Each trigger gets its own x, from 0 for Anim up to 7 for AnimPath, so their positions
    // differ.
    trigger.transform.position = new Vector3(triggers.Count, 0, 0);
    var chest = Animated(type == typeof(AnimDoorT) ? "door" : "treasureChest", "open");
    // dynamic because the type is only known at run time. Each listed script needs public
    // chestSound and treasureChest members, or the assignment throws a RuntimeBinderException.
    dynamic script = trigger.AddComponent(type);
    script.chestSound = new AudioClip { name = "chestSound" };
    script.treasureChest = chest.gameObject;
    ended.Add(chest);
    triggers.Add((trigger, () => $"{chest.name} {(chest.isPlaying ? "opens" : "still")}, trigger {Alive(trigger)}"));
}
var pickup = new GameObject("AnimatorPickup");
var pickupScript = pickup.AddComponent<AnimatorPickup>();
pickupScript.sound = new AudioClip { name = "pickupSound" };
// The Animator sits on a separate "door" object, and the report reads its enabled flag.
pickupScript.targetAnimator = new GameObject("door").AddComponent<Animator>();
triggers.Add((pickup, () => $"Animator {(pickupScript.targetAnimator.enabled ? "on" : "off")}, pickup {Alive(pickup)}"));

var stopped = Animated("AnimationStopTimer", "idle");
// It is played before Start, so AnimationStopTimer has something to stop once its half second is
// spent.
stopped.Play();
Timer<AnimationStopTimer>(stopped.gameObject, 0.5f, () => $"animation {(stopped.isPlaying ? "plays" : "stopped")}");
var destroyed = new GameObject("DestroyGOTimer");
Timer<DestroyGOTimer>(destroyed, 1, () => $"object {Alive(destroyed)}");
Timer<Level111Timer>(new GameObject("Level111Timer"), 1.5f, Level);
Timer<MenuLevelTimer>(new GameObject("MenuLevelTimer"), 2, Level);

// "Ithcing" comes first, so Animated makes it the default clip.
Kitten<kittenEvents>("Ithcing", "Meow");
Kitten<kittenIthcing>("kittAll_Ithcing");
Kitten<kittenMeow>("kittAll_Meow");

// Triggers come first, then timers, then kittens; each object gets Start once, before any other
// message.
Step("Start to every object", triggers.Concat(timers).Concat(kittens), "Start");
Step("A collider tagged Player enters every trigger", triggers, "OnTriggerEnter", Collider("Player"));
// On a destroyed trigger SendMessage returns without calling anything, so its chest stays still;
// only triggers that survived the first entry can open again.
Step("It enters every trigger again", triggers, "OnTriggerEnter", Collider("Player"));
foreach (var tag in new[] { "Door", "Over", "Untagged" })
    Step($"A collider tagged {tag} enters every trigger", triggers, "OnTriggerEnter", Collider(tag));
Time.deltaTime = 0.5f;
for (var frame = 1; frame <= 4; frame++)
    Step($"Update frame {frame}, {frame * Time.deltaTime} s passed", timers, "Update");
foreach (var keys in new[] { "c", "m", "cm" })
{
    // Keys are cleared each round, so only that string's letters are held: "cm" holds both. Each
    // char becomes a one-letter string because Input.GetKey compares strings.
    Input.keys.Clear();
    Input.keys.UnionWith(keys.Select(key => key.ToString()));
    Step($"Update frame holding {string.Join(" and ", Input.keys.Select(key => key.ToUpper()))}", kittens, "Update");
}

// Each step begins with the chest and kitten clips ended, so "opens" or "plays" means this step started them.
void Step(string title, IEnumerable<(GameObject, Func<string>)> part, string message, object value = null)
{
    Console.WriteLine(title);
    ended.ForEach(animation => animation.Stop());
    foreach (var (gameObject, holds) in part)
    {
        gameObject.SendMessage(message, value);
        Console.WriteLine($"  {gameObject.name}: {holds()}");
    }
}

// The clip is a new AnimationClip named after the first state, so the parameterless Play starts
// states[0]. An empty states array throws at states[0].
Animation Animated(string name, params string[] states)
{
    var animation = new GameObject(name).AddComponent<Animation>();
    foreach (var state in states) animation.AddClip(new AnimationClip { name = state }, state);
    animation.clip = new AnimationClip { name = states[0] };
    return animation;
}

void Kitten<T>(params string[] states) where T : MonoBehaviour
{
    var animation = Animated(typeof(T).Name, states);
    animation.gameObject.AddComponent<T>();
    ended.Add(animation);
    kittens.Add((animation.gameObject, () => string.Join(", ", states.Select(state =>
        $"{state} (layer {animation[state].layer}, {animation[state].wrapMode}) {(animation.IsPlaying(state) ? "plays" : "still")}"))));
}

// The report reads script.timer each time it is called, so it shows the countdown at that step.
void Timer<T>(GameObject gameObject, float seconds, Func<string> holds) where T : MonoBehaviour
{
    dynamic script = gameObject.AddComponent<T>();
    script.timer = seconds;
    timers.Add((gameObject, () => $"{script.timer} s left, {holds()}"));
}

// Relies on Object's implicit bool: a destroyed object tests false even though the reference is
// not null.
static string Alive(GameObject gameObject) => gameObject ? "stays" : "destroyed";
// The level is null until a level timer loads one, which prints as "none".
static string Level() => $"level loaded: {Application.loadedLevelName ?? "none"}";
// Each call makes a new collider on its own object, named and tagged with the given tag.
static Collider Collider(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();
