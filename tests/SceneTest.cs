using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a freshly loaded scene, as the host would give it.
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene(0);
    }

    // Builds an object as a scene file does: the fields are set before it wakes.
    protected static T Make<T>(Action<T> setup = null) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T component = go.AddComponent<T>();
        setup?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    protected static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    protected static void Click(Component button)
    {
        button.GetComponent<Button>().onClick.Invoke();
    }

    // Sets a private serialized field, as the inspector does.
    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static string Capture(Action act, bool error = false)
    {
        TextWriter old = error ? Console.Error : Console.Out;
        StringWriter writer = new StringWriter();
        if (error) Console.SetError(writer); else Console.SetOut(writer);
        try
        {
            act();
        }
        finally
        {
            if (error) Console.SetError(old); else Console.SetOut(old);
        }
        return writer.ToString().Replace("\r", "");
    }
}
