// The host's building blocks: what a scene or prefab file would hold, made in code. Art is blank:
// sprites, sounds and clips are empty placeholders with a name.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

static class Build
{
    /// <summary>A plain object under a parent (or at the root), active unless said otherwise.</summary>
    public static GameObject Go(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>An object with a component; returns the component.</summary>
    public static T Go<T>(string name, Transform parent = null, bool active = true) where T : Component
        => Go(name, parent, active).AddComponent<T>();

    /// <summary>A UI object (RectTransform) under a parent.</summary>
    public static GameObject Ui(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    public static T Ui<T>(string name, Transform parent, bool active = true) where T : Component
        => Ui(name, parent, active).AddComponent<T>();

    /// <summary>A button with an image and a label (Text) child, as Unity's menu makes one.</summary>
    public static Button Button(string name, Transform parent, string label = null, bool active = true)
    {
        var go = Ui(name, parent, active);
        go.AddComponent<Image>();
        var b = go.AddComponent<Button>();
        Ui<Text>("Text", go.transform).text = label ?? name;
        return b;
    }

    /// <summary>A button whose label is a TextMeshPro text.</summary>
    public static Button TmpButton(string name, Transform parent, string label = null, bool active = true)
    {
        var go = Ui(name, parent, active);
        go.AddComponent<Image>();
        var b = go.AddComponent<Button>();
        Ui<TextMeshProUGUI>("Text", go.transform).text = label ?? name;
        return b;
    }

    public static Text Text(string name, Transform parent, string text = "", bool active = true)
    {
        var t = Ui<Text>(name, parent, active);
        t.text = text;
        return t;
    }

    public static TextMeshProUGUI Tmp(string name, Transform parent, string text = "", bool active = true)
    {
        var t = Ui<TextMeshProUGUI>(name, parent, active);
        t.text = text;
        return t;
    }

    public static Sprite Sprite(string name) => UnityEngine.Sprite.CreateBlank(name);
    public static AudioClip Clip(string name, float length = 1f) => AudioClip.CreateBlank(name, length);

    /// <summary>An animator controller whose states are the named clips (the first is the default).</summary>
    public static RuntimeAnimatorController Controller(string name, float length, params string[] clips)
    {
        var list = new (string, float)[clips.Length];
        for (int i = 0; i < clips.Length; i++) list[i] = (clips[i], length);
        return RuntimeAnimatorController.Create(name, list);
    }

    /// <summary>A prefab asset: the objects made inside run no messages until instantiated.</summary>
    public static GameObject Prefab(string name, Action<GameObject> fill)
        => Engine.BuildAsset(() => { var go = new GameObject(name); fill(go); return go; });

    /// <summary>Sets a field that the inspector would set (public or [SerializeField] private).</summary>
    public static void Set(object target, string field, object value)
    {
        for (var t = target.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            if (f != null) { f.SetValue(target, value); return; }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }
}
