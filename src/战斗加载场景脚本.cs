/*
 * Runs the loading screen that sits between team setup and the shared battle scene, and in the
 * endless-trial mode it first shows a blessing-chest panel. Start picks the branch from the global
 * mode string: the endless trial opens the panel, the strong-challenge mode fills in the enemy
 * team, and every other mode goes straight to the loading display. In the endless trial the panel
 * sets the chest type and the enemy, then either waits for a chest click or goes straight on for a
 * rematch. Picking a chest writes to the shared save object and then runs the same loading
 * display. That display fills both teams' icons, waits, plays the end animation and loads the
 * battle scene.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using System.Linq;

public class 战斗加载场景脚本 : MonoBehaviour
{
    public List<Text> 角色名文本;

    public List<Text> 小队出场序号文本;

    public List<Animator> 角色动态立绘;

    public Animator 场景淡出图片;

    public Animator 月之眼;

    /// <summary>
    /// One button per column of a team (ninja, scroll, summon), matched by index i in 加载界面初始化.
    /// </summary>
    public Button[] 己方已选按钮组 = new Button[3];

    public Button[] 敌方已选按钮组 = new Button[3];

    public GameObject 无尽试炼面板;

    public GameObject 无尽试炼双倍按钮;

    public GameObject 无尽试炼双倍滤镜;

    public Animator[] 宝箱动画;

    /// <summary>
    /// Entries 0 to 2 are the three chests and entry 3 is the reroll button, as wired in Start.
    /// </summary>
    public List<Button> 按钮列表;

    public List<Text> 名称文本列表;

    /// <summary>
    /// Entries 0 to 2 hold the chest descriptions, 3 is the status line and 4 the stats summary.
    /// </summary>
    public List<Text> 描述文本列表;

    /// <summary>
    /// Set by 无尽试炼面板初始化 to one of "小祝福", "中祝福", "大祝福" or "回血". 生成选项 and 宝箱选择 branch on it.
    /// </summary>
    public string 宝箱类型;

    /// <summary>
    /// One effect index per chest slot, written by 生成选项 and read back by 宝箱选择 when that slot is
    /// clicked.
    /// </summary>
    public List<int> 当前宝箱效果序号;

    /// <summary>
    /// Gate for chest clicks and rerolls: true only while a fresh set of options is on screen.
    /// </summary>
    public bool 是否初始化;

    /// <summary>
    /// When true, a small-blessing pick adds 2 stacks instead of 1.
    /// </summary>
    public bool 无尽祝福是否双倍;

    public Text 金币数量文本;

    public 无尽试炼祝福SO 小祝福池;
    public 无尽试炼祝福SO 中祝福池;
    public 无尽试炼祝福SO 大祝福池;
    public 无尽试炼祝福SO 回血池;

    void Start()
    {



        if (全局管理脚本.Instance.玩法模式 == "无尽试炼")
        {

            无尽试炼面板.SetActive(true);
            按钮列表[0].onClick.AddListener(delegate
            {
                宝箱选择(0);
            });

            按钮列表[1].onClick.AddListener(delegate
            {
                宝箱选择(1);
            });

            按钮列表[2].onClick.AddListener(delegate
            {
                宝箱选择(2);
            });

            按钮列表[3].onClick.AddListener(delegate
            {
                刷新宝箱();
            });

            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();

            print("b" + 存档读档脚本.存档实例玩法.无尽试炼当前层.ToString());
            print("c" + 存档读档脚本.存档实例玩法.无尽是否再战.ToString());

            // A rematch skips the choice. Otherwise the floor picks the chest type, tested in this
            // order: floor 31, 61 or 91 gives 大祝福; 11, 21, 41 or 81 gives 中祝福; other odd floors
            // below 100, such as 1 or 3, give 小祝福; even floors and any floor from 100 up, such as
            // 4 or 101, give 回血.
            if (存档读档脚本.存档实例玩法.无尽是否再战)
            {
                无尽试炼面板初始化("再战");

            }
            else
            {
                if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 30 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 100 && 存档读档脚本.存档实例玩法.无尽试炼当前层 % 30 == 1)
                {
                    无尽试炼面板初始化("大祝福");

                }
                else if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 10 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 100 && 存档读档脚本.存档实例玩法.无尽试炼当前层 % 10 == 1)
                {
                    无尽试炼面板初始化("中祝福");

                }
                else if (存档读档脚本.存档实例玩法.无尽试炼当前层 % 2 == 1 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 100)
                {
                    无尽试炼面板初始化("小祝福");

                }
                else
                {
                    无尽试炼面板初始化("回血");
                }
            }




        }
        else if (全局管理脚本.Instance.玩法模式 == "强者挑战")
        {
            // Finds the ninja whose icon name matches the challenge target and uses that index as
            // enemy slot 0. If nothing matches, slot 0 keeps its earlier value.
            for (int i = 0; i < (预制体池.Instance.忍者池.角色信息.Count()); i++)
            {
                if (预制体池.Instance.忍者池.角色信息[i].图标名称 == 全局管理脚本.Instance.强者挑战目标)
                {
                    全局管理脚本.Instance.敌方阵容[0] = i;
                    全局管理脚本.Instance.敌方登场角色 = 预制体池.Instance.忍者池.角色信息[i].图标绑定对象;
                    break;
                }
            }
            // Slots 3 and 6 are the scroll and summon of the first column, using the 3*i layout
            // read in 加载界面初始化. The named target gets a fixed scroll index, and every other target
            // gets a random one from 0 to 14.
            if (全局管理脚本.Instance.强者挑战目标 == "虎皮")
            {
                全局管理脚本.Instance.敌方阵容[3] = 7;
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 8);
            }
            else
            {
                全局管理脚本.Instance.敌方阵容[3] = UnityEngine.Random.Range(0, 15);
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 8);
            }
           
            加载界面初始化();

        }
        else
        {

            加载界面初始化();

        }



    }

    void Update()
    {

    }

    /// <summary>
    /// The team arrays are laid out as current position + 3*i, with i 0 for ninja, 1 for scroll and
    /// 2 for summon. For example, position 1 reads the ninja at 1, the scroll at 4 and the summon
    /// at 7. An enemy entry of -1 is left blank.
    /// </summary>
    private async void 加载界面初始化()
    {

        for (int i = 0; i < 3; i++)
        {
            if (i == 0)
            {
                己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标贴图;

                // The letter n in display names marks a line break.
                角色名文本[0].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].展示名称.Replace("n", "\n");

                角色动态立绘[0].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                // Copies the prefab animator's controller and scale so the portrait plays the same
                // idle clip at the prefab's size.
                角色动态立绘[0].gameObject.transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;


                角色动态立绘[0].Play("待机");
                // Positions are zero-based, so position 0 is shown as 1.
                小队出场序号文本[0].text = (全局管理脚本.Instance.双方当前登场位[0] + 1).ToString();

                if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]] != -1)
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标贴图;

                    角色名文本[1].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].展示名称.Replace("n", "\n");

                    角色动态立绘[1].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘[1].gameObject.transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;

                    角色动态立绘[1].Play("待机");
                    小队出场序号文本[1].text = (全局管理脚本.Instance.双方当前登场位[1] + 1).ToString();
                }

            }
            else if (i == 1)
            {
                己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0] + 3 * i]].图标贴图;

                if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i] != -1)
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i]].图标贴图;

                }

            }
            else
            {
                己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0] + 3 * i]].图标贴图;

                if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i] != -1)
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i]].图标贴图;

                }
            }

        }

        // The awaits put the end animation, the sound, the fade and the scene load in a fixed
        // order, and the fade has time to finish before the battle scene replaces this one.
        await new TimeDelayer().TimeDelay(2.5f);



        月之眼.Play("加载完成");
        gameObject.GetComponent<AudioSource>().Play();
        await new TimeDelayer().TimeDelay(0.2f);
        场景淡出图片.Play("场景淡出快");

        await new TimeDelayer().TimeDelay(0.5f);
        print("开始战斗!");
        SceneManager.LoadScene("通用战斗场景");
    }

    private async void 宝箱选择(int v)
    {



        // Ignores clicks while no options are live, for example during a reroll shuffle or after a
        // pick has already started.
        if (是否初始化)
        {
            int index;
            if (宝箱类型 == "小祝福")
            {

                print("选择：" + 当前宝箱效果序号[v].ToString());
                if (无尽祝福是否双倍)
                {
                    index = 当前宝箱效果序号[v];
                    存档读档脚本.存档实例玩法.无尽试炼小祝福[index] += 2;


                }
                else
                {
                    index = 当前宝箱效果序号[v];
                    存档读档脚本.存档实例玩法.无尽试炼小祝福[index] += 1;


                }


            }
            else if (宝箱类型 == "中祝福")
            {
                print("选择：" + 当前宝箱效果序号[v].ToString());
                index = 当前宝箱效果序号[v];
                存档读档脚本.存档实例玩法.无尽试炼中祝福[index] += 1;
            }
            else if (宝箱类型 == "大祝福")
            {
                print("选择：" + 当前宝箱效果序号[v].ToString());
                index = 当前宝箱效果序号[v];
                存档读档脚本.存档实例玩法.无尽试炼大祝福[index] += 1;
            }

            else if (宝箱类型 == "回血")
            {
                print("选择：" + 当前宝箱效果序号[v].ToString());
                // The four recovery options add 0.2, 0.3, 0.5 or a full 1.0 to the health ratio.
                // The result is clamped to 0–1, so 0.9 plus 0.3 gives 1.
                if (当前宝箱效果序号[v] == 0)
                {
                    存档读档脚本.存档实例玩法.无尽当前血量比例 = Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.2f, 0, 1);
                }
                else if (当前宝箱效果序号[v] == 1)
                {
                    存档读档脚本.存档实例玩法.无尽当前血量比例 = Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.3f, 0, 1);
                }
                else if (当前宝箱效果序号[v] == 2)
                {
                    存档读档脚本.存档实例玩法.无尽当前血量比例 = Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.5f, 0, 1);
                }
                else if (当前宝箱效果序号[v] == 3)
                {
                    存档读档脚本.存档实例玩法.无尽当前血量比例 = Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 1f, 0, 1);
                }
                
            }

            // Marks the save so that a later Start on this save takes the rematch branch and skips
            // the chest choice.
            存档读档脚本.存档实例玩法.无尽是否再战 = true;
            是否初始化 = false;

            for (int i = 0; i < 3; i++)
            {
                宝箱动画[i].Play("关闭");
            }
            await new TimeDelayer().TimeDelay(0.5f);

            无尽试炼面板.SetActive(false);

            加载界面初始化();
        }
    }


    public async void 无尽试炼面板初始化(string 类型)
    {


        宝箱类型 = 类型;
        // Shown health is the ratio times 10000, scaled by 5% per stack of small blessing 1. For
        // example, ratio 0.5 with 2 stacks gives 0.5*10000*1.1 = 5500.
        string 当前牌 = "当前属性：" + "n" +
                 "血量：" + ((int)(存档读档脚本.存档实例玩法.无尽当前血量比例 * 10000 * (1 + 0.05 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[1]))).ToString() + "   " + "奥义点：" + 存档读档脚本.存档实例玩法.无尽当前奥义点.ToString()+ "n";
        string 祝福描述1 = "攻击+"+(2* 存档读档脚本.存档实例玩法.无尽试炼小祝福[0]).ToString()+"%" + "n" +
            "血量+" + (10* 存档读档脚本.存档实例玩法.无尽试炼小祝福[1]).ToString() + "%" + "n" +
            "移速+" + (0.6*存档读档脚本.存档实例玩法.无尽试炼小祝福[2]).ToString() + "%" + "n" +
            "奥义伤害+" + (10* 存档读档脚本.存档实例玩法.无尽试炼小祝福[3]).ToString() + "%" + "n" +
            "普攻伤害+" + (6* 存档读档脚本.存档实例玩法.无尽试炼小祝福[4]).ToString() + "%" + "n" +
            "技能伤害+" + (6 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[5]).ToString() + "%" + "n";
        string 祝福描述2 = "暴击伤害+" + (30* 存档读档脚本.存档实例玩法.无尽试炼中祝福[0]).ToString() + "%" + "n" +
        "暴击率+" + (6 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[1]).ToString() + "%" + "n" +
        "每5秒生命恢复"+ 存档读档脚本.存档实例玩法.无尽试炼中祝福[2]+"%" + "n" +
        "每10S奥义点恢复概率" + (10 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[3]).ToString() + "%" + "n" +
        "技能无冷却概率" + (8 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[4]).ToString() + "%" + "n" +
        "替身冷却-" + 存档读档脚本.存档实例玩法.无尽试炼中祝福[5] + "秒" + "n";
        string 祝福描述3 = "";
        string[] 大祝福描述 = { "使用替身降下"+(3* 存档读档脚本.存档实例玩法.无尽试炼大祝福[0]).ToString()+"道雷电，替身冷却-2s" + "n",
            "使用奥义回复"+(8* 存档读档脚本.存档实例玩法.无尽试炼大祝福[1]).ToString()+"%血量，"+
            "n"+(35 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[1]).ToString()+"%概率恢复1点查克拉" + "n",
            "血量少于15%会恢复"+ (15 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[2]).ToString()+"%血量，并无敌"+ (3 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[2]).ToString()+"s" + "n",
            "秘卷伤害增加"+ (400 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[3]).ToString()+"%" + "n",
            "血量少于20%，攻击增加"+ (50+50 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[4]).ToString()+"%" + "n",
            "每隔10s"+ (25+25 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[5]).ToString()+"%概率获得5S霸体" };


        // A large-blessing line is added only when its count is exactly 1.
        for (int i = 0; i < 6; i++)
        {
            if (存档读档脚本.存档实例玩法.无尽试炼大祝福[i] == 1)
            {
                祝福描述3 += 大祝福描述[i];
            }
        }
        string 敌方描述4 = "n敌方特殊强化：n";
        // The checks are nested, so enemy buffs build up with the floor. Floor 65 lists the first
        // three lines, and the fifth line needs a floor above 100.
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 20)
        {
            敌方描述4+="敌方血量少于20%时将回复全部奥义点" + "n";
            if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 40)
            {
                敌方描述4 += "每35秒场景生成旋风攻击" + "n";
                if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 60)
                {
                    敌方描述4 += "敌方每10秒恢复1%血量" + "n";
                    if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 80)
                    {
                        敌方描述4 += "敌方每25秒获得被动霸体" + "n";

                        if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 100)
                        {
                            敌方描述4 += "敌方每30秒生成白绝" + "n";
                        }


                    }

                }
            }
        }




        描述文本列表[4].text = (当前牌 + 祝福描述1 + 祝福描述2 + 祝福描述3 + 敌方描述4).Replace("n", "\n");

        // Floor 25 is tested first and always gets index 0. Below 20 the pick is 0–24, from 20 to
        // 39 it is 0–20, floors 50, 75 and 100 get fixed indices, and any other floor gets 2–20.
        // Random.Range with ints excludes the upper bound.
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 25)
        {
            全局管理脚本.Instance.敌方阵容[0] = 0;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 < 20)
        {
            全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(0, 25);
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 < 40)
        {
            全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(0, 21);
        }
        else if(存档读档脚本.存档实例玩法.无尽试炼当前层 == 50)
        {
            全局管理脚本.Instance.敌方阵容[0] = MyTools.红绝序号;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 75)
        {
            全局管理脚本.Instance.敌方阵容[0] = MyTools.魔像序号;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 100)
        {
            全局管理脚本.Instance.敌方阵容[0] = 5;
        }
        else
        {
            全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(2, 21);
        }


        全局管理脚本.Instance.敌方登场角色 = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象;
        // The scroll and summon columns of the enemy are drawn again for every floor.
        全局管理脚本.Instance.敌方阵容[3] = UnityEngine.Random.Range(0, 15);
        全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 8);

        // Above floor 200 the chests close and the game goes back to the main menu after the 5
        // unit delay that the message calls five seconds, and it never loads the battle.
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 200)
        {
            描述文本列表[3].text = "恭喜通关无尽试炼！5S后返回主界面……";
            for (int i = 0; i < 3; i++)
            {
                宝箱动画[i].Play("关闭");
            }
            await new TimeDelayer().TimeDelay(5f);
            SceneManager.LoadScene("主界面");

        }
        else
        {
            if (!存档读档脚本.存档实例玩法.无尽是否再战)
            {
                描述文本列表[3].text = "下一层：第" + 存档读档脚本.存档实例玩法.无尽试炼当前层.ToString() + "层。" + "请选择一个" + 类型 + "！";

                生成宝箱();

                // The double button appears only for small blessings, and only when options are
                // being generated.
                if (类型 == "小祝福")
                {
                    无尽试炼双倍按钮.SetActive(true);
                    无尽试炼双倍按钮.GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        无尽祝福双倍();
                    });
                }


            }
            else
            {
                描述文本列表[3].text = "战斗即将开始 ！";

                for (int i = 0; i < 3; i++)
                {
                    宝箱动画[i].Play("关闭");
                }

                await new TimeDelayer().TimeDelay(2f);

                无尽试炼面板.SetActive(false);

                加载界面初始化();
            }
        }

    }

    private void 无尽祝福双倍()
    {
        // The purchase costs 10 coins and is saved at once. It sets the flag that 宝箱选择 reads to
        // add 2 stacks.
        if (!无尽祝福是否双倍 && 全局管理脚本.Instance.金币数量 >= 10)
        {

            全局管理脚本.Instance.金币数量 -= 10;
            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            存档读档脚本.保存存档("基本");
            无尽祝福是否双倍 = true;

            无尽试炼双倍滤镜.SetActive(true);

            描述文本列表[3].text = "下一层：第" + 存档读档脚本.存档实例玩法.无尽试炼当前层.ToString() + "层。" + "请选择一个" + "小祝福（双倍）！";


            无尽试炼双倍按钮.SetActive(false);
        }
        else
        {
            描述文本列表[3].text = "金币不足！";
        }
    }

    public void 生成宝箱()
    {
        // Blessing chests draw each option from 0–5 with no check for repeats, so two chests can
        // show the same blessing.
        if (宝箱类型 != "回血")
        {
            for (int i = 0; i < 3; i++)
            {
                int randomIndex = UnityEngine.Random.Range(0, 6);
                生成选项(i, randomIndex);
            }
            是否初始化 = true;
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                // Recovery draws 0–20, and 生成选项 maps that to weighted tiers.
                int randomIndex = UnityEngine.Random.Range(0, 21);
                生成选项(i, randomIndex);
            }
            是否初始化 = true;
        }

    }

    public void 生成选项(int 当前选项, int 选项效果)
    {


        if (宝箱类型 == "小祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;


            名称文本列表[当前选项].text = 小祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 小祝福池.选项信息[选项效果].祝福描述;



        }
        else if (宝箱类型 == "中祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;


            名称文本列表[当前选项].text = 中祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 中祝福池.选项信息[选项效果].祝福描述;

        }
        else if (宝箱类型 == "大祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;


            名称文本列表[当前选项].text = 大祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 大祝福池.选项信息[选项效果].祝福描述;

        }

        else if (宝箱类型 == "回血")
        {
            // Of the 21 equal draws, 0–12 (13 values) give tier 0, 13–17 (5) give tier 1, 18–19
            // (2) give tier 2 and 20 alone gives tier 3. The slot stores the tier, not the raw
            // draw.
            if (选项效果 <= 12)
            {
                当前宝箱效果序号[当前选项] = 0;

                名称文本列表[当前选项].text = 回血池.选项信息[0].祝福名称;
                描述文本列表[当前选项].text = 回血池.选项信息[0].祝福描述;
            }
            else if (选项效果 <= 17)
            {
                当前宝箱效果序号[当前选项] = 1;

                名称文本列表[当前选项].text = 回血池.选项信息[1].祝福名称;
                描述文本列表[当前选项].text = 回血池.选项信息[1].祝福描述;
            }
            else if (选项效果 <= 19)
            {
                当前宝箱效果序号[当前选项] = 2;

                名称文本列表[当前选项].text =回血池.选项信息[2].祝福名称;
                描述文本列表[当前选项].text = 回血池.选项信息[2].祝福描述;
            }
            else
            {
                当前宝箱效果序号[当前选项] = 3;

                名称文本列表[当前选项].text = 回血池.选项信息[3].祝福名称;
                描述文本列表[当前选项].text =回血池.选项信息[3].祝福描述;
            }
        }

    }



    public async void 刷新宝箱()
    {
        if (是否初始化)
        {
            // A reroll costs 2 coins, and the new balance is saved right after the options are
            // drawn again.
            if (全局管理脚本.Instance.金币数量 >= 2)
            {
                // Clearing the flag blocks picking or rerolling again until the shuffle animation
                // ends, and it is cleared again after 生成宝箱 because that sets it back at once,
                // so only the assignment further down restores it.
                是否初始化 = false;
                生成宝箱();
                是否初始化 = false;

                全局管理脚本.Instance.金币数量 -= 2;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();

                存档读档脚本.保存存档("基本");


                for (int i = 0; i < 3; i++)
                {
                    // The shuffle animation plays over the new options, which are already written
                    // to the text fields.
                    宝箱动画[i].Play("切牌");
                }
                await new TimeDelayer().TimeDelay(0.5f);
                描述文本列表[3].text = "刷新成功！";

                是否初始化 = true;
            }
            else
            {
                描述文本列表[3].text = "金币不足！";
            }
        }
    }


}
