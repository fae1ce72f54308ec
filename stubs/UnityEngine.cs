// Stand-in for the Unity engine: only what the scripts call and what a host needs to drive them.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Sprite { }
public class SpriteRenderer { public bool enabled; }

public class GameObject {
    public string tag;
    public bool active = true;
    internal List<Component> components = new();

    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component {
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Collider : Component { }

public class Transform : Component {
    List<Transform> children = new();

    public int childCount => children.Count;
    public Transform GetChild(int i) => children[i];
    /// <summary>
    /// Unlike Unity, this never removes the child from a former parent.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public static class Time {
    public static float deltaTime, time;
}

public class WaitForSeconds(float seconds) {
    public float end = Time.time + seconds;
}

public class AsyncOperation(string scene) {
    public bool allowSceneActivation { set { if (value) Application.LoadLevel(scene); } }
}

public static class Application {
    public static string loadedLevelName;
    public static void LoadLevel(string name) => loadedLevelName = name;
    public static AsyncOperation LoadLevelAsync(string name) => new AsyncOperation(name);
}

public class MonoBehaviour : Component {
    List<(string name, IEnumerator routine)> routines = new();

    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(IEnumerator routine) => StartCoroutine(null, routine);
    public void StartCoroutine(string name) => StartCoroutine(name, (IEnumerator)Call(name));
    public void StopCoroutine(string name) => routines.RemoveAll(r => r.name == name);

    void StartCoroutine(string name, IEnumerator routine) {
        if (routine.MoveNext())
            routines.Add((name, routine));
    }

    object Call(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    /// <summary>
    /// Unlike Unity, this reaches only this script, not every one on its GameObject, and a missing
    /// method is skipped silently where Unity logs an error.
    /// </summary>
    public void SendMessage(string name, params object[] args) {
        Call(name, args);
        if (name == "Update")
            foreach (var r in routines.ToArray())
                if (((WaitForSeconds)r.routine.Current).end <= Time.time && !r.routine.MoveNext())
                    routines.Remove(r);
    }
}
