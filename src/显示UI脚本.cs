using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The battle HUD: one panel per side (己方/敌方) with HP, energy, 奥义 points, skill icons,
/// cooldowns and the combo count, plus the caption, the enemy's expression and the joystick.
/// Fighters pass either 角色归属 or 角色控制方 as the side; both are accepted.
/// </summary>
public class 显示UI脚本 : SingletonBase<显示UI脚本>
{
    /// <summary>
    /// One side's panel. Each skill icon's child Text shows that skill's cooldown.
    /// </summary>
    [System.Serializable]
    public class 侧边UI
    {
        public Slider 血条;
        public Text 血量文本;
        public Slider 能量条;
        public Image 能量条图标;
        public Text 奥义点数文本;
        public Image 一技能图标;
        public Image 二技能图标;
        public Image 奥义图标;
        public Image 秘卷图标;
        public Image 通灵图标;
        public Image 替身图标;
        public Image 子技能一图标;
        public Image 子技能二图标;
        public Text 连击文本;
        [HideInInspector] public int 连击数;
        [HideInInspector] public float 连击计时;
    }

    [Header("双方面板")]
    public 侧边UI 己方UI = new 侧边UI();
    public 侧边UI 敌方UI = new 侧边UI();
    [Header("公共")]
    public GameObject 虚拟摇杆;
    public Text 字幕文本;
    public GameObject 敌方表情图;
    public float 表情显示时间 = 2f;
    public float 连击保持时间 = 2f;

    private Coroutine 字幕携程;
    private Coroutine 表情携程;

    protected override void Awake()
    {
        base.Awake();
        // Sub-skills stay hidden until a fighter enables them.
        子技能关闭("己方");
        子技能关闭("敌方");
        字幕文本.gameObject.SetActive(false);
        敌方表情图.SetActive(false);
        己方UI.连击文本.gameObject.SetActive(false);
        敌方UI.连击文本.gameObject.SetActive(false);
    }

    void Update()
    {
        技能按钮脚本.键盘输入();
        连击计时(己方UI);
        连击计时(敌方UI);
    }

    /// <summary>
    /// The combo ends when no hit has landed for 连击保持时间 seconds.
    /// </summary>
    void 连击计时(侧边UI 面板)
    {
        if (面板.连击计时 > 0)
        {
            面板.连击计时 -= Time.deltaTime;
            if (面板.连击计时 <= 0)
            {
                面板.连击数 = 0;
                面板.连击文本.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The side a caller means: "己方"/"敌方" as given, otherwise the 角色归属 of the fighter
    /// whose 角色控制方 it is.
    /// </summary>
    string 取归属(string 方)
    {
        if (方 == "己方" || 方 == "敌方" || 方 == null) return 方;
        foreach (Character 角色 in FindObjectsOfType<Character>())
        {
            if (角色.角色控制方 == 方) return 角色.角色归属;
        }
        return 方;
    }

    侧边UI 取面板(string 方)
    {
        string 归属 = 取归属(方);
        if (归属 == "己方") return 己方UI;
        if (归属 == "敌方") return 敌方UI;
        return null;
    }

    /// <summary>
    /// The fighter a side's panel shows: a living one, the main-controlled one first on 己方.
    /// </summary>
    Character 取显示角色(string 归属)
    {
        Character 结果 = null;
        foreach (Character 角色 in FindObjectsOfType<Character>())
        {
            if (角色.角色归属 != 归属) continue;
            if (结果 == null || 结果.是否死亡 && !角色.是否死亡 || 角色.是否主控 && !角色.是否死亡 && !结果.是否主控)
            {
                结果 = 角色;
            }
        }
        return 结果;
    }

    /// <summary>
    /// Icons of 一技能, 二技能 and 奥义; a null sprite keeps that icon.
    /// </summary>
    public void 技能图标更新(string 方, Sprite 一技能, Sprite 二技能, Sprite 奥义)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        if (一技能 != null) 面板.一技能图标.sprite = 一技能;
        if (二技能 != null) 面板.二技能图标.sprite = 二技能;
        if (奥义 != null) 面板.奥义图标.sprite = 奥义;
    }

    /// <summary>
    /// Icons of the scroll and the summon; a null sprite keeps that icon.
    /// </summary>
    public void 秘卷通灵图标更新(string 方, Sprite 秘卷, Sprite 通灵)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        if (秘卷 != null) 面板.秘卷图标.sprite = 秘卷;
        if (通灵 != null) 面板.通灵图标.sprite = 通灵;
    }

    public void 能量条图标更新(string 方, Sprite 图标)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        面板.能量条图标.sprite = 图标;
    }

    public void 替身图标更新(string 方, Sprite 图标)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        面板.替身图标.sprite = 图标;
    }

    public void 子技能一启用(string 方, Sprite 图标)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        面板.子技能一图标.sprite = 图标;
        面板.子技能一图标.gameObject.SetActive(true);
    }

    public void 子技能二启用(string 方, Sprite 图标)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        面板.子技能二图标.sprite = 图标;
        面板.子技能二图标.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides both sub-skills.
    /// </summary>
    public void 子技能关闭(string 方)
    {
        子技能关闭(方, 1);
        子技能关闭(方, 2);
    }

    /// <summary>
    /// Hides sub-skill 1 or 2.
    /// </summary>
    public void 子技能关闭(string 方, int 序号)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        if (序号 == 1) 面板.子技能一图标.gameObject.SetActive(false);
        else if (序号 == 2) 面板.子技能二图标.gameObject.SetActive(false);
    }

    /// <summary>
    /// HP, energy, points and cooldowns of both sides.
    /// </summary>
    public void 状态UI更新()
    {
        状态更新("己方", 己方UI);
        状态更新("敌方", 敌方UI);
    }

    void 状态更新(string 归属, 侧边UI 面板)
    {
        Character 角色 = 取显示角色(归属);
        if (角色 == null) return;
        面板.血条.maxValue = 角色.总血量;
        面板.血条.value = 角色.当前血量;
        面板.血量文本.text = 角色.当前血量 + "/" + 角色.总血量;
        面板.能量条.maxValue = 角色.总能量;
        面板.能量条.value = 角色.当前能量;
        面板.奥义点数文本.text = 角色.当前奥义点数.ToString();
        冷却UI更新(归属);
    }

    /// <summary>
    /// Each skill icon's child Text shows the seconds left, or nothing when ready.
    /// </summary>
    public void 冷却UI更新(string 方)
    {
        侧边UI 面板 = 取面板(方);
        if (面板 == null) return;
        Character 角色 = 取显示角色(取归属(方));
        if (角色 == null) return;
        冷却显示(面板.一技能图标, 角色.一技能冷却计时);
        冷却显示(面板.二技能图标, 角色.二技能冷却计时);
        冷却显示(面板.奥义图标, 角色.奥义冷却计时);
        冷却显示(面板.秘卷图标, 角色.秘卷冷却计时);
        冷却显示(面板.通灵图标, 角色.通灵冷却计时);
        冷却显示(面板.替身图标, 角色.替身冷却计时);
        冷却显示(面板.子技能一图标, 角色.子技能一冷却计时);
        冷却显示(面板.子技能二图标, 角色.子技能二冷却计时);
    }

    void 冷却显示(Image 图标, float 冷却计时)
    {
        图标.GetComponentInChildren<Text>(true).text = 冷却计时 > 0 ? 冷却计时.ToString("0.0") : "";
    }

    /// <summary>
    /// A hit landed on 被击方: the other side's combo goes up.
    /// </summary>
    public void 连击统计更新(string 被击方)
    {
        string 归属 = 取归属(被击方);
        侧边UI 面板 = 归属 == "敌方" ? 己方UI : 归属 == "己方" ? 敌方UI : null;
        if (面板 == null) return;
        面板.连击数 += 1;
        面板.连击计时 = 连击保持时间;
        面板.连击文本.text = 面板.连击数 + "连击";
        面板.连击文本.gameObject.SetActive(true);
    }

    public void 字幕显示(string 文本, float 时间)
    {
        if (字幕携程 != null) StopCoroutine(字幕携程);
        字幕携程 = StartCoroutine(字幕显示携程(文本, 时间));
    }

    IEnumerator 字幕显示携程(string 文本, float 时间)
    {
        字幕文本.text = 文本;
        字幕文本.gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(时间);
        字幕文本.gameObject.SetActive(false);
        字幕携程 = null;
    }

    public void 敌方表情()
    {
        if (表情携程 != null) StopCoroutine(表情携程);
        表情携程 = StartCoroutine(敌方表情携程());
    }

    IEnumerator 敌方表情携程()
    {
        敌方表情图.SetActive(true);
        yield return new WaitForSecondsRealtime(表情显示时间);
        敌方表情图.SetActive(false);
        表情携程 = null;
    }
}
