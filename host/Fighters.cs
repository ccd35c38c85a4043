// The fighter prefabs, as the prefab files would hold them: the base (底座) carries the body, the
// ground collider 角色碰撞 and the movement script; its child carries the fighter's class, its
// Animator with the clips its code plays, its sprite and the AI. Art and sounds are blank.
using System;
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    /// <summary>States every fighter has: idle, walking and the hit, fall and death clips that Character plays.</summary>
    const string 通用动画 = "待机 移动 出场 下落 弹地 躺地 起身 死亡 替身 秘卷通灵 奥义 地面受击1 地面受击2 空中受击1 空中受击2 抓取受击1 抓取受击2";

    static readonly Dictionary<string, GameObject> 预制体 = new Dictionary<string, GameObject>();

    /// <summary>The prefab of a fighter of the given class under a name (made once).</summary>
    public static GameObject Prefab(string prefabName, string className)
    {
        if (预制体.TryGetValue(prefabName, out var made) && made) return made;
        Type type = typeof(Character).Assembly.GetType(className) ?? throw new ArgumentException("no fighter class " + className);
        角色表.TryGetValue(className, out var 表);
        var clips = new List<string>(通用动画.Split(' '));
        foreach (var c in (表.动画 ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)) if (!clips.Contains(c)) clips.Add(c);
        return 预制体[prefabName] = Build.Prefab(prefabName, root =>
        {
            root.AddComponent<Rigidbody2D>();
            var 碰撞 = root.AddComponent<BoxCollider2D>();
            碰撞.isTrigger = true;
            碰撞.size = new Vector2(2f, 1f);
            var 底座贴图 = root.AddComponent<SpriteRenderer>();
            root.AddComponent<贴图存储脚本>().贴图 = new[] { Build.Sprite("己方底座"), Build.Sprite("敌方底座") };
            var 底座 = root.AddComponent<底座控制脚本>();
            var body = Build.Go(prefabName + "角色", root.transform);
            body.AddComponent<SpriteRenderer>();
            body.AddComponent<Animator>().runtimeAnimatorController = Build.Controller(prefabName, 1f, clips.ToArray());
            var 角色 = (Character)body.AddComponent(type);
            角色.角色碰撞 = 碰撞;
            角色.底座位置 = root.transform;
            角色.角色名称 = prefabName;
            角色.角色音频 = Sounds(prefabName, Math.Max(1, 表.音频数));
            角色.命中音效 = Sounds(prefabName + "命中", 20);
            角色.技能图标 = new List<Sprite> { Build.Sprite(prefabName + "一技能"), Build.Sprite(prefabName + "二技能"), Build.Sprite(prefabName + "奥义") };
            角色.角色头像 = Build.Sprite(prefabName + "头像");
            body.AddComponent<人机控制脚本>();
            底座.底座贴图 = 底座贴图;
            底座.childTransform = body.transform;
            // The fighter's own prefab fields (its effects and the other prefabs its code is handed),
            // filled by a method 装配<class name>(GameObject body, Character 角色) where one exists.
            typeof(Fighters).GetMethod("装配" + className, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                ?.Invoke(null, new object[] { body, 角色 });
        });
    }

    /// <summary>
    /// An effect prefab: its script (an 攻击特效脚本 or 纯特效脚本 kind) on the root with the Animator
    /// holding the clips that its code and its spawners play, and a sprite. An 攻击特效脚本's 特效底座 is
    /// the root, as the pool pushes the root.
    /// </summary>
    public static GameObject 特效(string name, Type script, params string[] clips)
    {
        return Build.Prefab(name, root =>
        {
            root.AddComponent<SpriteRenderer>();
            root.AddComponent<Animator>().runtimeAnimatorController = Build.Controller(name, 1f, clips);
            var c = root.AddComponent(script);
            if (c is 攻击特效脚本 effect)
            {
                effect.特效底座 = root;
                effect.特效音频 = Sounds(name, 10);
            }
        });
    }

    static List<AudioClip> Sounds(string name, int count)
    {
        var list = new List<AudioClip>();
        for (int i = 0; i < count; i++) list.Add(Build.Clip(name + i, 0.5f));
        return list;
    }
}
