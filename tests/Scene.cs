using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: each test starts a fresh scene, fills a script's fields as the
/// inspector would, and sends the frames, keys and messages as Unity sends them.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Play();
    }

    /// <summary>
    /// An active object with an Animation.
    /// </summary>
    protected static GameObject Obj(string name)
    {
        var o = new GameObject(name);
        o.AddComponent<Animation>();
        return o;
    }

    /// <summary>
    /// The script on an object with a BoxCollider; its serialized GameObject, AudioSource and Text
    /// fields get new inactive objects named after the field.
    /// </summary>
    protected static T Add<T>(string name = null) where T : MonoBehaviour, new()
    {
        var script = Obj(name ?? typeof(T).Name).AddComponent<T>();
        script.gameObject.AddComponent<BoxCollider>();
        foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            Func<GameObject, object> fill = f.FieldType == typeof(GameObject) ? o => o
                : f.FieldType == typeof(AudioSource) ? o => o.AddComponent<AudioSource>()
                : f.FieldType == typeof(Text) ? o => o.AddComponent<Text>() : null;
            if (fill != null && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
            {
                var o = Obj(f.Name);
                o.SetActive(false);
                f.SetValue(script, fill(o));
            }
        }
        return script;
    }

    /// <summary>
    /// The crosshair rests on the script's object at that distance, and E is pressed there.
    /// </summary>
    protected static void E(MonoBehaviour script, float distance)
    {
        PlayersCasting.DistanceFromTarget = distance;
        Engine.Frame(0);
        Engine.Press(KeyCode.E);
        script.gameObject.SendMessage("OnMouseOver");
        Engine.Frame(0);
    }

    protected static void Press(KeyCode key)
    {
        Engine.Press(key);
        Engine.Frame(0);
    }

    protected static void Enter(MonoBehaviour trigger)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter");
    }

    /// <summary>
    /// Runs 100 frames a second until game time t, and one frame at t. A coroutine resumes on the
    /// first frame after its wait, so each step after the first may come up to a frame late.
    /// </summary>
    protected static void At(float t)
    {
        while (Time.time < t)
        {
            Engine.Frame(Math.Min(0.01f, t - Time.time));
        }
        Engine.Frame(0);
    }

    protected static bool Plays(GameObject o, string clip) => o.GetComponent<Animation>().IsPlaying(clip);

    protected static bool ColliderOn(MonoBehaviour script) => script.GetComponent<BoxCollider>().enabled;

    protected static void Show(params GameObject[] objects)
    {
        foreach (var o in objects)
        {
            o.SetActive(true);
        }
    }

    protected static void Shown(params GameObject[] objects)
    {
        foreach (var o in objects)
        {
            Assert.True(o.activeSelf, o.name + " should be shown");
        }
    }

    protected static void Hidden(params GameObject[] objects)
    {
        foreach (var o in objects)
        {
            Assert.False(o.activeSelf, o.name + " should be hidden");
        }
    }
}
