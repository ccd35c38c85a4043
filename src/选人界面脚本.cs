/*
 * Drives a lineup selection screen in which one or two sides fill nine slots, with 0–2 drawing
 * from 忍者总池, 3–5 from 秘卷总池 and 6–8 from 通灵总池. Awake builds one clickable icon per 忍者池 entry and
 * wires the tab, side and random buttons. Start loads the total pools, builds the filtered 可选
 * pools and restores icons from lineups already stored in 全局管理脚本. Each pick writes a total-pool
 * index into 己方阵容 or 敌方阵容, and 当前选择序号 chooses the slot within the current category. Confirming
 * checks the slot counts, stores the slot 0 bound objects, plays a closing animation and loads a
 * battle scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static 全局管理脚本;

public class 选人界面脚本 : MonoBehaviour
{
    /// <summary>
    /// 当前选择序号 is the slot offset inside the current category (0–2); a pick writes to that offset
    /// plus 0, 3 or 6, and 继续选人 advances it.
    /// </summary>
    [Header("辅助数据")]
    public int 当前选择序号;
    /// <summary>
    /// Chooses which category and which 可选 pool both clicks and the icon grid use.
    /// </summary>
    public E_选择目标 选择目标;
    /// <summary>
    /// Chooses which lineup, selection frame, portrait and name text a pick updates.
    /// </summary>
    public E_选择方 选择方;
    /// <summary>
    /// Number of icons shown for the current category; 图标位置初始化 hides every instance at or past this
    /// index.
    /// </summary>
    int 打断计数;
    /// <summary>
    /// Number of icon instances, equal to the count of 忍者池 entries; it also bounds the pool scans
    /// for all three categories.
    /// </summary>
    public int 显示数量;
    /// <summary>
    /// Guards clicks and random picks; it stays false until the first 图标位置初始化 call, so input before
    /// Start finishes is ignored.
    /// </summary>
    bool 是否可操作;

    [Header("绑定数据")]
    //图标显示
    public GameObject 可选图标;
    //动态图标父物体
    public Transform 图标组父物体;
    //红蓝选择框
    public Transform[] 红蓝选框 = new Transform[2];
    //左上角提示图片
    public Image 选择方提示图片;
    /// <summary>
    /// Index 0 is shown while 己方 is selecting and index 1 while 敌方 is selecting.
    /// </summary>
    public Sprite[] 选择方提示图片组 = new Sprite[2];
    //角色名文本
    public Text[] 角色名文本;
    //报错提示文本
    public TextMeshProUGUI 报错提示文本;
    /// <summary>
    /// Index 0 shows the 己方 slot 0 pick and index 1 the 敌方 one; each borrows the Animator
    /// controller and scale of the picked entry's bound object.
    /// </summary>
    public Animator[] 角色动态立绘 = new Animator[2];
    //选择目标切换按钮
    public Button[] 切页按钮组 = new Button[5];
    /// <summary>
    /// Indices 0–8 mirror lineup slots, and index 9 triggers 全随机选人 for that side.
    /// </summary>
    public Button[] 己方已选按钮组 = new Button[10];
    public Button[] 敌方已选按钮组 = new Button[10];
    //退出按钮
    public Button 退出按钮;
    //确认按钮
    public  Button 确认按钮;
    //敌方阵容面板
    public GameObject 敌方阵容面板;


    //图标显示，根据角色数量实例化
    public GameObject[] 选项实例;
    //实例对应的按钮列表
    public List<Button> 选项按钮 = new List<Button>();
    //出界动画
    public Animator 场景淡出图片;

    /// <summary>
    /// Count of entries in 可选忍者池, set when the scan reaches a "暂无" entry; until then it keeps its
    /// serialized value. The random picks and the icon fill both use it as an exclusive bound.
    /// </summary>
    [SerializeField] int 最大忍者序号;
    [SerializeField] int 最大秘卷序号;
    [SerializeField] int 最大通灵序号;

    //当前允许选择的忍者池
    public List<int> 可选忍者池;
    /// <summary>
    /// Like 可选忍者池, these hold total-pool indices in display order, so icon i maps to 可选秘卷池[i] or
    /// 可选通灵池[i].
    /// </summary>
    public List<int> 可选秘卷池;
    public List<int> 可选通灵池;
    /// <summary>
    /// Assigned in Start from 预制体池; indexed by the values stored in the 可选 pools and in the
    /// lineups.
    /// </summary>
    角色信息类[] 忍者总池;
    角色信息类[] 秘卷总池;
    角色信息类[] 通灵总池;

    /// <summary>
    /// Makes the 可选 pools build once, since later calls to 图标位置初始化 would otherwise append
    /// duplicates.
    /// </summary>
    bool 是否生成可选池;

    [Header("音频音效")]
    public AudioSource 背景音乐;
    [Header("音频音效")]
    public AudioSource 按钮音效;

    public Sprite 默认选项贴图;


    //己方阵容数据
    [Header("阵容数据")]
    public List<选项信息> 己方阵容数据;
    public List<选项信息> 敌方阵容数据;

    /// <summary>
    /// Serializable so the two lineup lists of it can be edited in the Inspector.
    /// </summary>
    [System.Serializable]
    public class 选项信息
    {
        public string 图标名称;
        public Sprite 图标贴图;
        public GameObject 图标绑定对象;
    }

    /// <summary>
    /// Maps to the 1P and 2P sides.
    /// </summary>
    public enum E_选择方
    {
        己方,
        敌方
    }

    /// <summary>
    /// Maps to the slot offsets 0, 3 and 6 used by 点击选人.
    /// </summary>
    public enum E_选择目标
    {
        角色,
        通灵,
        秘卷
    }

    /// <summary>
    /// Builds the icon grid before Start runs; sprites and visibility are assigned later by
    /// 图标位置初始化.
    /// </summary>
    private void Awake()
    {
        // Uses the 忍者池 count for every category, so the grid is sized by that pool alone.
        显示数量 = 预制体池.Instance.忍者池.角色信息.Count();
        选项实例 = new GameObject[显示数量];
        //创建对应数量的图标显示并赋予对应的选择功能
        for (int 计数 = 0; 计数 < 显示数量; 计数++)
        {
            // Parents each icon under 图标组父物体, so child order follows creation order and 设置红蓝框位置
            // can use child 0 as the first icon.
            GameObject 实体 = Instantiate(可选图标,
               Vector3.zero, 
               Quaternion.identity, 
               图标组父物体);
            选项实例[计数] = 实体;
            // 点击选人 parses this name back into a display index, so an icon name must stay its
            // index.
            选项实例[计数].name = 计数.ToString();
            选项按钮.Add(选项实例[计数].GetComponentInChildren<Button>());
            //赋予按钮功能
            选项按钮[计数].onClick.AddListener(() =>
            {
                // 实体 is declared inside the loop, so each lambda captures its own instance rather
                // than the last one created.
                点击选人(实体);
            });
        }

        //选择对象切换功能，按钮注入
        切页按钮组[0].onClick.AddListener(() =>
        {
            // Reclicking the active tab does nothing, which keeps 当前选择序号 and the frame where they
            // are.
            if (选择目标 != E_选择目标.角色)
            {
                选择目标 = E_选择目标.角色;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });
        // Button 1 selects 秘卷 and button 2 selects 通灵, though the enum order is 角色, 通灵, 秘卷.
        切页按钮组[1].onClick.AddListener(() =>
        {
            if(选择目标 != E_选择目标.秘卷)
            {
                选择目标 = E_选择目标.秘卷;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });
        切页按钮组[2].onClick.AddListener(() =>
        {
            if(选择目标 != E_选择目标.通灵)
            {
                选择目标 = E_选择目标.通灵;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });

        //己方敌方按钮切换
        切页按钮组[3].onClick.AddListener(() =>
        {
            // Switching side resets the slot offset and returns to the 角色 tab; the grid is
            // refilled only when the tab really changes, since the 角色 icons are already shown
            // otherwise.
            if (选择方 != E_选择方.己方)
            {
                选择方 = E_选择方.己方;
                // Sprite 0 marks that 己方 is selecting.
                选择方提示图片.sprite = 选择方提示图片组[0];
                当前选择序号 = 0;
                设置红蓝框位置();
                if (选择目标 != E_选择目标.角色)
                {
                    选择目标 = E_选择目标.角色;
                    当前选择序号 = 0;
                    设置红蓝框位置();
                    图标位置初始化();
                }
            }
        });
        切页按钮组[4].onClick.AddListener(() =>
        {
            if (选择方 != E_选择方.敌方)
            {
                选择方 = E_选择方.敌方;
                // Sprite 1 marks that 敌方 is selecting.
                选择方提示图片.sprite = 选择方提示图片组[1];
                当前选择序号 = 0;
                设置红蓝框位置();

                if (选择目标 != E_选择目标.角色)
                {
                    选择目标 = E_选择目标.角色;
                    当前选择序号 = 0;
                    设置红蓝框位置();
                    图标位置初始化();
                }
            }
        });

        //全随机按钮绑定
        己方已选按钮组[9].onClick.AddListener(() =>
        {
            // The side string must be "己方" or "敌方"; any other value makes 全随机选人 pick nothing.
            全随机选人("己方");
        });
        敌方已选按钮组[9].onClick.AddListener(() =>
        {
            全随机选人("敌方");
        });

    }
    /// <summary>
    /// Runs after Awake, so the icon instances exist when 图标位置初始化 fills and hides them here.
    /// </summary>
    void Start()
    {
        // The pools must be assigned before 图标位置初始化, which reads them while building the 可选 pools.
        忍者总池 = 预制体池.Instance.忍者池.角色信息;
        秘卷总池 = 预制体池.Instance.秘卷池.角色信息;
        通灵总池 = 预制体池.Instance.通灵池.角色信息;

        // The first call builds the 可选 pools and enables input.
        图标位置初始化();


        //初始立绘的对齐操作
        角色动态立绘[0].gameObject.transform.position =
            new Vector3(
                Camera.main.ScreenToWorldPoint(角色名文本[0].gameObject.transform.position).x,
                角色动态立绘[0].gameObject.transform.position.y,
                0
                );
        // Takes each name text's position as a screen point and converts only its x to world
        // space, so the portrait lines up horizontally with its name while keeping its own y at z
        // 0.
        角色动态立绘[1].gameObject.transform.position =
        new Vector3(
            Camera.main.ScreenToWorldPoint(角色名文本[1].gameObject.transform.position).x,
            角色动态立绘[1].gameObject.transform.position.y,
            0
            );

        // Restores slot icons from 全局管理脚本 lineups so that returning to this screen shows earlier
        // picks.
        已选按钮初始化();

        //退出按钮绑定返回
        退出按钮.onClick.AddListener(返回主界面);

        //确认按钮绑定选人完成
        确认按钮.onClick.AddListener(选人完成);

        // Background music is scaled and played only when the global volume is nonzero, so at 0 it
        // never starts.
        if(全局管理脚本.Instance.背景音量!=0)
        {
            背景音乐.volume = 背景音乐.volume * 全局管理脚本.Instance.背景音量;
            背景音乐.Play();
        }

        // Scales the Inspector volume on each scene load; for example 0.8 × 0.5 gives 0.4.
        按钮音效.volume = 按钮音效.volume * 全局管理脚本.Instance.音效音量;
        // Both sides' entry positions and carried-over battle info are reset before a new match is
        // picked.
        全局管理脚本.Instance.双方当前登场位 = new List<int>(2) { 0, 0 };

        全局管理脚本.Instance.己方对战继承信息 = new 全局管理脚本.对战继承信息();
        全局管理脚本.Instance.敌方对战继承信息 = new 全局管理脚本.对战继承信息();
    }

    /// <summary>
    /// Hides 2P and squad-only buttons as the global flags require, then shows icons for every
    /// filled slot.
    /// </summary>
    void 已选按钮初始化()
    {
        //根据是否有2P选人决定是否显示敌方相关界面
        if (!全局管理脚本.Instance.是否有2p选人)
        {
            // Buttons 3 and 4 are the side switches, so without 2P only 己方 can be chosen.
            切页按钮组[3].gameObject.SetActive(false);
            切页按钮组[4].gameObject.SetActive(false);
            选择方提示图片.gameObject.SetActive(false);
            角色动态立绘[1].gameObject.SetActive(false);
            角色名文本[1].gameObject.SetActive(false);
            敌方阵容面板.SetActive(false);
        }
        //根据是否是小队模式决定是否显示队员按钮
        if(!全局管理脚本.Instance.是否小队模式)
        {
            // Outside squad mode only the first slot of each category (0, 3 and 6) stays visible.
            for(int i=0;i<9;i++)
            {
                if(i!=0 && i != 3 && i != 6)
                {
                    己方已选按钮组[i].gameObject.SetActive(false);
                    敌方已选按钮组[i].gameObject.SetActive(false);
                }
            }
        }
        
        //遍历已选按钮，初始化对应按钮贴图
        for (int i = 0; i < 9; i++)
        {
            // A value of -1 marks an empty slot, so its button keeps its current sprite.
            if(全局管理脚本.Instance.己方阵容[i] != -1)
            {
                // Slots 0–2 index 忍者池, 3–5 秘卷池 and 6–8 通灵池, matching the offsets used when
                // picking.
                if(i <= 2)
                {
                    //更新对应的图标贴图
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标贴图;
                }
                else if(i >= 3 && i <= 5)
                {
                    //更新对应的图标贴图
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标贴图;
                }
                else
                {
                    //更新对应的图标贴图
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标贴图;
                }

                //初始绑定第一个角色的立绘
                if (i == 0 && 
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标绑定对象 != null)
                {
                    // Replace turns every letter n into a line break, so any display name that
                    // contains that letter wraps there.
                    角色名文本[0].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].展示名称.Replace("n","\n");

                    // Copies the bound object's Animator controller and scale onto the scene
                    // portrait rather than instantiating the object; slot 0 alone drives the
                    // portrait.
                    角色动态立绘[0].runtimeAnimatorController =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标绑定对象.
                    GetComponentInChildren<Animator>().runtimeAnimatorController;

                    角色动态立绘[0].transform.localScale =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标绑定对象.
                    GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                    // The controller must contain a state named "待机", which Play starts.
                    角色动态立绘[0].Play("待机");
                }
            }
            // Enemy slots are restored only in 2P, since their panel is hidden otherwise.
            if (全局管理脚本.Instance.敌方阵容[i] != -1 && 全局管理脚本.Instance.是否有2p选人)
            {
                if (i <= 2)
                {
                    //更新对应的图标贴图
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标贴图;
                }
                else if(i >= 3 && i <= 5)
                {
                    //更新对应的图标贴图
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标贴图;
                }
                else
                {
                    //更新对应的图标贴图
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite =
                    预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标贴图;
                }

                //初始绑定第一个角色的立绘
                if (i == 0 &&
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标绑定对象 != null)
                {
                    角色名文本[1].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[i]].展示名称.Replace("n", "\n");

                    角色动态立绘[1].runtimeAnimatorController =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标绑定对象.
                    GetComponentInChildren<Animator>().runtimeAnimatorController;

                    角色动态立绘[1].transform.localScale =
                    预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[i]].图标绑定对象.
                    GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                    角色动态立绘[1].Play("待机");
                }
            }
        }
    }

    /// <summary>
    /// 根据归属方设置红蓝选框位置
    /// </summary>
    void 设置红蓝框位置()
    {
        // The active side's frame moves onto the first icon and the other frame is parked at world
        // (-300, 0, 0).
        if(选择方 == E_选择方.己方)
        {
            //对1P的选框位置进行初始配置
            红蓝选框[0].position = 图标组父物体.GetChild(0).position;
            红蓝选框[1].position = new Vector3(-300, 0, 0);
        }
        else
        {
            //对2P的选框位置进行初始配置
            红蓝选框[1].position = 图标组父物体.GetChild(0).position;
            红蓝选框[0].position = new Vector3(-300, 0, 0);
        }
    }

    /// <summary>
    /// 玩家点击过程
    /// </summary>
    void 点击选人(GameObject obj)
    {
        // The flag is set at the start and cleared at the end of the same synchronous call; it
        // blocks reentry but adds no delay between clicks.
        if (是否可操作)
        {
            是否可操作 = false;

            //根据当前选择方决定写入哪方阵容
            //当前选择方为1P
            int 传参 = int.Parse(obj.name);
            if (选择方 == E_选择方.己方)
            {
                if (选择目标 == E_选择目标.角色)
                {
                    Debug.Log("选择：" + 忍者总池[可选忍者池[传参]].图标名称);

                    // Slot 0–2 is written directly; only the 角色 category updates the name text and
                    // portrait.
                    全局管理脚本.Instance.己方阵容[当前选择序号] = 可选忍者池[传参];

                    //更新点击按钮的图标贴图
                    己方已选按钮组[当前选择序号].GetComponentInChildren<Image>().sprite =
                        忍者总池[可选忍者池[传参]].图标贴图;
                    角色名文本[0].text =
                        忍者总池[可选忍者池[传参]].展示名称.Replace("n", "\n");

                    // An entry without a bound object keeps the previous portrait while the name
                    // text still changes.
                    if (忍者总池[可选忍者池[传参]].图标绑定对象 != null)
                    {
                        角色动态立绘[0].runtimeAnimatorController = 
                        忍者总池[可选忍者池[传参]].图标绑定对象.
                        GetComponentInChildren<Animator>().runtimeAnimatorController;

                        角色动态立绘[0].transform.localScale =
                        忍者总池[可选忍者池[传参]].图标绑定对象.
                        GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                        角色动态立绘[0].Play("待机");
                    }
                    //将选择框交付被选中者
                    红蓝选框[0].position = obj.GetComponent<Transform>().position;

                    // Called after writing, so the next click goes to the next slot of the same
                    // category.
                    继续选人();

                }
                else if (选择目标 == E_选择目标.秘卷)
                {
                    Debug.Log("选择：" + 秘卷总池[可选秘卷池[传参]].图标名称);

                    // Offset 3 puts 秘卷 picks in slots 3–5.
                    全局管理脚本.Instance.己方阵容[当前选择序号+3] = 可选秘卷池[传参];

                    //更新点击按钮的图标贴图
                    己方已选按钮组[当前选择序号+3].GetComponentInChildren<Image>().sprite =
                        秘卷总池[可选秘卷池[传参]].图标贴图;


                    //将选择框交付被选中者
                    红蓝选框[0].position = obj.GetComponent<Transform>().position;

                    继续选人();

                }
                else
                {
                    Debug.Log("选择：" + 通灵总池[可选通灵池[传参]].图标名称);

                    // Offset 6 puts 通灵 picks in slots 6–8.
                    全局管理脚本.Instance.己方阵容[当前选择序号+6] = 可选通灵池[传参];

                    //更新点击按钮的图标贴图
                    己方已选按钮组[当前选择序号+6].GetComponentInChildren<Image>().sprite =
                        通灵总池[可选通灵池[传参]].图标贴图;

                    //将选择框交付被选中者
                    红蓝选框[0].position = obj.GetComponent<Transform>().position;

                    继续选人();
                }
            }
            //当前选择方为2P
            else
            {
                // Mirrors the 己方 branch, writing to 敌方阵容, 敌方已选按钮组 and the index 1 frame, name and
                // portrait.
                if (选择目标 == E_选择目标.角色)
                {
                    Debug.Log("选择：" + 忍者总池[可选忍者池[传参]].图标名称);

                    全局管理脚本.Instance.敌方阵容[当前选择序号] = 可选忍者池[传参];

                    //更新点击按钮的图标贴图
                    敌方已选按钮组[当前选择序号].GetComponentInChildren<Image>().sprite =
                        忍者总池[可选忍者池[传参]].图标贴图;
                    角色名文本[1].text =
                        忍者总池[可选忍者池[传参]].展示名称.Replace("n", "\n");

                    if (忍者总池[可选忍者池[传参]].图标绑定对象 != null)
                    {
                        角色动态立绘[1].runtimeAnimatorController =
                        忍者总池[可选忍者池[传参]].图标绑定对象.
                        GetComponentInChildren<Animator>().runtimeAnimatorController;

                       角色动态立绘[1].transform.localScale =
                        忍者总池[可选忍者池[传参]].图标绑定对象.
                        GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                        角色动态立绘[1].Play("待机");
                    }
                    //将选择框交付被选中者
                    红蓝选框[1].position = obj.GetComponent<Transform>().position;

                    继续选人();

                }
                else if (选择目标 == E_选择目标.秘卷)
                {
                    Debug.Log("选择：" + 秘卷总池[可选秘卷池[传参]].图标名称);

                    全局管理脚本.Instance.敌方阵容[当前选择序号+3] = 可选秘卷池[传参];

                    //更新点击按钮的图标贴图
                    敌方已选按钮组[当前选择序号+3].GetComponentInChildren<Image>().sprite =
                        秘卷总池[可选秘卷池[传参]].图标贴图;

                    //将选择框交付被选中者
                    红蓝选框[1].position = obj.GetComponent<Transform>().position;

                    继续选人();

                }
                else
                {
                    Debug.Log("选择：" + 通灵总池[可选通灵池[传参]].图标名称);

                    全局管理脚本.Instance.敌方阵容[当前选择序号+6] = 可选通灵池[传参];

                    //更新点击按钮的图标贴图
                    敌方已选按钮组[当前选择序号+6].GetComponentInChildren<Image>().sprite =
                        通灵总池[可选通灵池[传参]].图标贴图; 

                    //将选择框交付被选中者
                    红蓝选框[1].position = obj.GetComponent<Transform>().position;

                    继续选人();
                }
            }
            是否可操作 = true;
        }
    }

    /// <summary>
    /// 继续选人
    /// </summary>
    void 继续选人()
    {
        // In squad mode the offset cycles 0 → 1 → 2 → 0; otherwise it stays at 0, so every pick
        // overwrites the category's first slot.
        if(全局管理脚本.Instance.是否小队模式)
        {
            if (当前选择序号 < 2)
            {
                当前选择序号++;
            }
            else
            {
                当前选择序号 = 0;
            }
        }
        else
        {
            当前选择序号 = 0;
        }
    }

    /// <summary>
    /// 随机选择归属方的全部阵容
    /// </summary>
    void 全随机选人(string 归属)
    {
        // Fills slots 0, 3 and 6 of the side and, in squad mode, all nine; each slot picks
        // independently, so one entry can appear in several slots.
        if(是否可操作)
        {
            是否可操作 = false;
            if (归属 == "己方")
            {
                //忍者
                int 随机序号 = Random.Range(0, 最大忍者序号);

                全局管理脚本.Instance.己方阵容[0] = 可选忍者池[随机序号];

                //更新点击按钮的图标贴图
                己方已选按钮组[0].GetComponentInChildren<Image>().sprite =
                    忍者总池[可选忍者池[随机序号]].图标贴图;
                // Only the ninja in slot 0 updates the name text and portrait, as with manual
                // picks.
                角色名文本[0].text =
                    忍者总池[可选忍者池[随机序号]].展示名称.Replace("n", "\n");

                if (忍者总池[可选忍者池[随机序号]].图标绑定对象 != null)
                {
                    角色动态立绘[0].runtimeAnimatorController =
                    忍者总池[可选忍者池[随机序号]].图标绑定对象.
                    GetComponentInChildren<Animator>().runtimeAnimatorController;

                    角色动态立绘[0].transform.localScale =
                    忍者总池[可选忍者池[随机序号]].图标绑定对象.
                    GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                    角色动态立绘[0].Play("待机");
                }

                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大忍者序号);
                        全局管理脚本.Instance.己方阵容[i] = 可选忍者池[随机序号];

                        //更新点击按钮的图标贴图
                        己方已选按钮组[i].GetComponentInChildren<Image>().sprite =
                            忍者总池[可选忍者池[随机序号]].图标贴图;
                    }
                }

                // The three calls in a branch advance the squad offset through a whole cycle, so
                // it ends where it started (1 → 2 → 0 → 1); outside squad mode each call leaves it
                // at 0.
                继续选人();

                //秘卷
                随机序号 = Random.Range(0, 最大秘卷序号);

                全局管理脚本.Instance.己方阵容[3] = 可选秘卷池[随机序号];
                //更新点击按钮的图标贴图
                己方已选按钮组[3].GetComponentInChildren<Image>().sprite =
                    秘卷总池[可选秘卷池[随机序号]].图标贴图;

                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大秘卷序号);
                        全局管理脚本.Instance.己方阵容[i + 3] = 可选秘卷池[随机序号];

                        //更新点击按钮的图标贴图
                        己方已选按钮组[i + 3].GetComponentInChildren<Image>().sprite =
                            秘卷总池[可选秘卷池[随机序号]].图标贴图;
                    }
                }

                继续选人();

                //通灵
                随机序号 = Random.Range(0, 最大通灵序号);

                全局管理脚本.Instance.己方阵容[6] = 可选通灵池[随机序号];
                //更新点击按钮的图标贴图
                己方已选按钮组[6].GetComponentInChildren<Image>().sprite =
                    通灵总池[可选通灵池[随机序号]].图标贴图;

                if (全局管理脚本.Instance.是否小队模式)
                {

                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大通灵序号);
                        全局管理脚本.Instance.己方阵容[i + 6] = 可选通灵池[随机序号];


                        //更新点击按钮的图标贴图
                        己方已选按钮组[i + 6].GetComponentInChildren<Image>().sprite =
                            通灵总池[可选通灵池[随机序号]].图标贴图;
                    }
                }

                继续选人();
            }
            else if (归属 == "敌方")
            {
                //忍者
                int 随机序号 = Random.Range(0, 最大忍者序号);

                // Mirrors the 己方 branch for 敌方阵容, using index 1 of the name text and portrait.
                全局管理脚本.Instance.敌方阵容[0] = 可选忍者池[随机序号];

                //更新点击按钮的图标贴图
                敌方已选按钮组[0].GetComponentInChildren<Image>().sprite =
                    忍者总池[可选忍者池[随机序号]].图标贴图;
                角色名文本[1].text =
                    忍者总池[可选忍者池[随机序号]].展示名称.Replace("n", "\n");

                if (忍者总池[可选忍者池[随机序号]].图标绑定对象 != null)
                {
                    角色动态立绘[1].runtimeAnimatorController =
                  忍者总池[可选忍者池[随机序号]].图标绑定对象.
                  GetComponentInChildren<Animator>().runtimeAnimatorController;


                    角色动态立绘[1].transform.localScale =
                    忍者总池[可选忍者池[随机序号]].图标绑定对象.
                    GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;
                    角色动态立绘[1].Play("待机");
                }

                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大忍者序号);
                        全局管理脚本.Instance.敌方阵容[i] = 可选忍者池[随机序号];

                        //更新点击按钮的图标贴图
                        敌方已选按钮组[i].GetComponentInChildren<Image>().sprite =
                            忍者总池[可选忍者池[随机序号]].图标贴图;
                    }
                }

                继续选人();


                //秘卷
                随机序号 = Random.Range(0, 最大秘卷序号);

                全局管理脚本.Instance.敌方阵容[3] = 可选秘卷池[随机序号];
                //更新点击按钮的图标贴图
                敌方已选按钮组[3].GetComponentInChildren<Image>().sprite =
                    秘卷总池[可选秘卷池[随机序号]].图标贴图;

                if (全局管理脚本.Instance.是否小队模式)
                {

                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大秘卷序号);
                        全局管理脚本.Instance.敌方阵容[i + 3] = 可选秘卷池[随机序号];

                        //更新点击按钮的图标贴图
                        敌方已选按钮组[i + 3].GetComponentInChildren<Image>().sprite =
                            秘卷总池[可选秘卷池[随机序号]].图标贴图;
                    }
                }

                继续选人();

                //通灵
                随机序号 = Random.Range(0, 最大通灵序号);

                全局管理脚本.Instance.敌方阵容[6] = 可选通灵池[随机序号];
                //更新点击按钮的图标贴图
                敌方已选按钮组[6].GetComponentInChildren<Image>().sprite =
                    通灵总池[可选通灵池[随机序号]].图标贴图;
                if (全局管理脚本.Instance.是否小队模式)
                {

                    for (int i = 1; i < 3; i++)
                    {
                        随机序号 = Random.Range(0, 最大通灵序号);
                        全局管理脚本.Instance.敌方阵容[i + 6] = 可选通灵池[随机序号];

                        //更新点击按钮的图标贴图
                        敌方已选按钮组[i + 6].GetComponentInChildren<Image>().sprite =
                            通灵总池[可选通灵池[随机序号]].图标贴图;
                    }
                }
                继续选人();
            }

            是否可操作 = true;
        }
    }

    /// <summary>
    /// 图标位置初始化
    /// </summary>
    void 图标位置初始化()
    {
        //首次运行，将符合条件的可选忍者Id存入备用List中
        if (!是否生成可选池)
        {
            //忍者可选池
            for (int 此次参数 = 0; 此次参数 < 显示数量; 此次参数++)
            {
                // "暂无" marks the end of the usable entries, and the count at that point becomes
                // the maximum; a pool with no such entry keeps the serialized maximum.
                if(忍者总池[此次参数].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选忍者池.Count.ToString() + "个忍者");
                    最大忍者序号 = 可选忍者池.Count;
                    break;
                }

                //检查到隐藏角色
                if (忍者总池[此次参数].图标名称 == "呆毛王" && 全局管理脚本.Instance.是否解锁呆毛 == false)
                {

                }
                else if(忍者总池[此次参数].图标名称 == "虚白" && 全局管理脚本.Instance.是否解锁虚白 == false)
                {

                }
                else if(忍者总池[此次参数].图标名称 == "解斑" && 全局管理脚本.Instance.是否解锁解斑 == false)
                {

                }
                else if(忍者总池[此次参数].图标名称 == "骨架佐新" && 全局管理脚本.Instance.是否解锁新骨架 == false)
                {

                }
                else if(忍者总池[此次参数].图标名称 == "五条悟" && 全局管理脚本.Instance.是否解锁五条 == false)
                {

                }
                else if (忍者总池[此次参数].图标名称 == "桃式" && 全局管理脚本.Instance.是否解锁桃式 == false)
                {

                }
                else
                {
                    可选忍者池.Add(此次参数);
                }

            }

            //秘卷可选池
            for (int 此次参数 = 0; 此次参数 < 显示数量; 此次参数++)
            {
                // The same loop bound 显示数量 is used here, so 秘卷总池 must reach "暂无" before running
                // out of entries.
                if (秘卷总池[此次参数].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选秘卷池.Count.ToString() + "个秘卷");
                    最大秘卷序号 = 可选秘卷池.Count;
                    break;
                }

                //检查到隐藏角色
                if (秘卷总池[此次参数].图标名称 == "朗枪" && 全局管理脚本.Instance.是否解锁叉子 == false)
                {

                }
                else if(秘卷总池[此次参数].图标名称 == "备用")
                {

                }
                else
                {
                    可选秘卷池.Add(此次参数);
                }
            }

            //通灵可选池
            for (int 此次参数 = 0; 此次参数 < 显示数量; 此次参数++)
            {
                if (通灵总池[此次参数].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选通灵池.Count.ToString() + "个通灵");
                    最大通灵序号 = 可选通灵池.Count;
                    break;
                }

                //检查到隐藏角色
                if (通灵总池[此次参数].图标名称 == "奶龙" && 全局管理脚本.Instance.是否解锁奶龙 == false)
                {

                }
                else if (通灵总池[此次参数].图标名称 == "新春熊猫" && 全局管理脚本.Instance.是否解锁新春熊猫 == false)
                {

                }
                else if (通灵总池[此次参数].图标名称 == "谱尼" && 全局管理脚本.Instance.是否解锁谱尼 == false)
                {

                }
                else if (通灵总池[此次参数].图标名称 == "贝利亚" && 全局管理脚本.Instance.是否解锁贝利亚 == false)
                {
                    
                }
                else if (通灵总池[此次参数].图标名称 == "索伦森" && 全局管理脚本.Instance.是否解锁索伦森 == false)
                {

                }
                else
                {
                    可选通灵池.Add(此次参数);
                }
            }

            // Set after all three scans, so later tab switches only refill sprites and visibility.
            是否生成可选池 = true;
        }
 
        // Fills the first 最大 icons of the active category in 可选 pool order and records that count
        // in 打断计数.
        if (选择目标 == E_选择目标.角色)
        {
            //通过前面的存储，给按钮绑定贴图
            for (int 当前可选序号 = 0; 当前可选序号 < 最大忍者序号; 当前可选序号++)
            {
                if (忍者总池[可选忍者池[当前可选序号]].图标贴图 != null)
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite =
                        忍者总池[可选忍者池[当前可选序号]].图标贴图;
                }
                else
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大忍者序号;
        }

        if (选择目标 == E_选择目标.秘卷)
        {
            //通过前面的存储，给按钮绑定贴图
            for (int 当前可选序号 = 0; 当前可选序号 < 最大秘卷序号; 当前可选序号++)
            {
                if (秘卷总池[可选秘卷池[当前可选序号]].图标贴图 != null)
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite =
                        秘卷总池[可选秘卷池[当前可选序号]].图标贴图;
                }
                else
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大秘卷序号;
        }

        if (选择目标 == E_选择目标.通灵)
        {
            //通过前面的存储，给按钮绑定贴图
            for (int 当前可选序号 = 0; 当前可选序号 < 最大通灵序号; 当前可选序号++)
            {
                if (通灵总池[可选通灵池[当前可选序号]].图标贴图 != null)
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite =
                        通灵总池[可选通灵池[当前可选序号]].图标贴图;
                }
                else
                {
                    //设置实例按钮对应的贴图
                    选项实例[当前可选序号].GetComponentInChildren<Image>(true).sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大通灵序号;
        }

        //最后根据条件控制显隐
        for (int i = 0; i < 显示数量; i++)
        {
            // With 最大秘卷序号 12 and 显示数量 40, instances 0–11 are shown and 12–39 hidden.
            if (i >= 打断计数)
            {
                // GameObject() comes from the Unity.VisualScripting import and is called on the
                // instance itself.
                选项实例[i].GameObject().SetActive(false);
            }
            else
            {
                选项实例[i].GameObject().SetActive(true);
            }
        }
        // The first call here enables clicks and random picks.
        是否可操作 = true;
    }

    /// <summary>
    /// 回到主界面
    /// </summary>
    void 返回主界面()
    {
        SceneManager.LoadScene("主界面");
    }

    /// <summary>
    /// Counts filled slots per side and records the lineup only when every needed slot is filled.
    /// </summary>
    void 选人完成() 
    {
        int 确认计数1 = 0, 确认计数2 = 0;

        if (全局管理脚本.Instance.是否小队模式)
        {

            // Squad mode needs all nine slots filled on a side.
            for (int i = 0; i < 9; i++)
            {
                if (全局管理脚本.Instance.己方阵容[i] != -1)
                {
                    确认计数1 += 1;
                }
                if (全局管理脚本.Instance.敌方阵容[i] != -1)
                {
                    确认计数2 += 1;
                }
            }
        }
        else
        {
            // Outside squad mode only slots 0, 3 and 6 (3 × i) are counted, so 3 is the full
            // count.
            for (int i = 0; i < 3; i++)
            {
                if (全局管理脚本.Instance.己方阵容[3 * i] != -1)
                {
                    确认计数1 += 1;
                }
                if (全局管理脚本.Instance.敌方阵容[3 * i] != -1)
                {
                    确认计数2 += 1;
                }
            }
        }


        // In single-player mode only 己方 is checked and a shortfall is only logged.
        if (!全局管理脚本.Instance.是否有2p选人)
        {
            if (!全局管理脚本.Instance.是否小队模式)
            {
                if (确认计数1 == 3)
                {
                    记录阵容();
                }
                else
                {
                    Debug.Log("上阵人数不足！！");
                }
            }
            else
            {
                if (确认计数1 == 9)
                {
                    记录阵容();
                }
                else
                {
                    Debug.Log("上阵人数不足！！");
                }
            }
        }
        else
        {
            if (!全局管理脚本.Instance.是否小队模式)
            {
                if (确认计数1 == 3 && 确认计数2 == 3)
                {
                    记录阵容();
                }
                else
                {
                    // In 2P mode a shortfall is shown on screen instead.
                    报错提示文本.text = "上阵人数不足！";
                }
            }
            else
            {
                if (确认计数1 == 9 && 确认计数2 == 9)
                {
                    记录阵容();
                }
                else
                {
                    报错提示文本.text = "上阵人数不足！";
                }
            }
        }

    }


    /// <summary>
    /// Stores each side's slot 0 bound object as its entering character, then starts the exit
    /// sequence.
    /// </summary>
    void 记录阵容()
    {
        报错提示文本.text = "战斗即将开始！";

        全局管理脚本.Instance.己方登场角色 = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标绑定对象;
        // An empty enemy slot 0, as in single-player mode, stores null.
        if(全局管理脚本.Instance.敌方阵容[0] != -1)
        {
            全局管理脚本.Instance.敌方登场角色 =  预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象;
        }
        else
        {
            全局管理脚本.Instance.敌方登场角色 = null;
        }

        Debug.Log("选人完成！");
        // Plays an AudioSource found on this same GameObject, which may be a different component
        // from the two assigned fields.
        gameObject.GetComponent<AudioSource>().Play();
        场景淡出图片.Play("关门");
        // Waits 2.5 seconds so the "关门" animation can play before the scene changes.
        StartCoroutine(WaitTimeSeconds(2.5f));
    }


    /// <summary>
    /// Removes only the listeners that Start added; those added in Awake are not removed here.
    /// </summary>
    private void OnDisable()
    {
        退出按钮.onClick.RemoveListener(返回主界面);
        确认按钮.onClick.RemoveListener(选人完成);
    }

    IEnumerator WaitTimeSeconds(float time)
    {
        yield return new WaitForSeconds(time);
        // "演练模式" and "测试模式" load the common battle scene directly; other modes go to the battle
        // loading scene.
        if(全局管理脚本.Instance.玩法模式 != "演练模式" && 全局管理脚本.Instance.玩法模式 != "测试模式")
        {
            SceneManager.LoadScene("战斗加载场景");
        }
        else
        {
            SceneManager.LoadScene("通用战斗场景");
        }
    }
}
