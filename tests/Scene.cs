using UnityEngine;
using Xunit;

// The engine stand-in keeps global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test lays out its own scene from a clean engine.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        AdsManager.Instance.asked.Clear();
    }

    protected static GameObject Obj(string name = "object", bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    protected static T Script<T>() where T : Component, new()
    {
        var o = Obj(typeof(T).Name);
        o.AddComponent<AudioSource>();
        return o.AddComponent<T>();
    }
}
