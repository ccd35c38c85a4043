using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A 1P skill button: while held it calls the 己方 main-controlled fighter's skill every frame,
/// since hold skills (百战水 普攻/一技能, 止水 奥义, 骨王 一技能) count a hold by repeated calls.
/// The keyboard does the same for 1P and for a human 2P (the 敌方 fighter without AI).
/// </summary>
public class 技能按钮脚本 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    //技能与按键对照：1P 用字母键（移动用 WASD），2P 用小键盘（移动用方向键）
    public static readonly string[] 技能列表 = { "普攻", "一技能", "二技能", "奥义", "子技能一", "子技能二", "秘卷", "通灵", "替身" };
    public static readonly KeyCode[] 己方按键 = { KeyCode.J, KeyCode.K, KeyCode.L, KeyCode.U, KeyCode.I, KeyCode.O, KeyCode.H, KeyCode.N, KeyCode.M };
    public static readonly KeyCode[] 敌方按键 = { KeyCode.Keypad1, KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad4, KeyCode.Keypad5, KeyCode.Keypad6, KeyCode.Keypad7, KeyCode.Keypad8, KeyCode.Keypad9 };

    /// <summary>One of 技能列表.</summary>
    public string 技能名称;
    private bool 是否按下;

    public void OnPointerDown(PointerEventData eventData)
    {
        是否按下 = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        是否按下 = false;
    }

    void OnDisable()
    {
        是否按下 = false;
    }

    void Update()
    {
        if (是否按下)
        {
            使用技能(取操控角色("己方"), 技能名称);
        }
    }

    /// <summary>
    /// Held keys, once a frame (called by 显示UI脚本).
    /// </summary>
    public static void 键盘输入()
    {
        for (int i = 0; i < 技能列表.Length; i++)
        {
            if (Input.GetKey(己方按键[i])) 使用技能(取操控角色("己方"), 技能列表[i]);
            if (Input.GetKey(敌方按键[i])) 使用技能(取操控角色("敌方"), 技能列表[i]);
        }
    }

    /// <summary>
    /// The living fighter a player steers, not under AI: for "己方" 1P's main-controlled one; for
    /// "敌方" the one on the arrow keys and the keypad (2P's 敌方 fighter, or 己方's 副控 in 忍战双人).
    /// </summary>
    public static Character 取操控角色(string 归属)
    {
        foreach (Character 角色 in FindObjectsOfType<Character>())
        {
            bool 是该玩家 = 归属 == "己方" ? 角色.角色归属 == "己方" && 角色.是否主控 : 角色.角色归属 == "敌方" || 角色.是否副控;
            if (是该玩家 && !角色.是否死亡 && !角色.GetComponent<人机控制脚本>().是否启用人机)
            {
                return 角色;
            }
        }
        return null;
    }

    /// <summary>
    /// Only in battle and not paused, like the movement in 底座控制脚本.
    /// </summary>
    public static void 使用技能(Character 角色, string 技能)
    {
        if (角色 == null || !战斗通用事件.Instance.是否战斗状态 || 战斗UI管理脚本.Instance.是否暂停) return;
        switch (技能)
        {
            case "普攻": 角色.使用普攻(); break;
            case "一技能": 角色.使用一技能(); break;
            case "二技能": 角色.使用二技能(); break;
            case "奥义": 角色.使用奥义(); break;
            case "子技能一": 角色.使用子技能一(); break;
            case "子技能二": 角色.使用子技能二(); break;
            case "秘卷": 角色.使用秘卷(); break;
            case "通灵": 角色.使用通灵(); break;
            case "替身": 角色.使用替身(); break;
        }
    }
}
