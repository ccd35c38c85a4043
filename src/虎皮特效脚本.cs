/*
 * Runs a character's skill effects from animation events. Each event passes a frame index, and the
 * handler picks what to do first by the name of the clip playing on animator layer 0, then by that
 * index. Depending on clip and frame, it spawns attack boxes, plays sounds, shakes the screen,
 * applies radial blur to the main camera or aims the camera for close-ups. Attack boxes name a
 * callback that comes back through 命中回调. 命中回调 reacts to the fireball's explosion hit and, in one
 * form, to its second hit, sharing the hit flag with the event handler.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class 虎皮特效脚本: 攻击特效脚本
{
    /// <summary>
    /// Set by the first "火球爆炸" callback so that later ones in the same cast are ignored. It is
    /// cleared at frame 0 of "一技能火", so that frame must fire before any hit in each cast.
    /// </summary>
    public bool 一技能是否命中;

    /// <summary>
    /// The clip name is read again for each branch, and a frame index with no branch for the
    /// current clip does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                一技能是否命中 = false;
            }
            else if (触发帧 == 1)
            {
                // The box starts 1.5 units behind the base along 攻击方向. With 攻击方向 = 1 and the base
                // at x = 10, it starts at x = 8.5. It follows the base, and its last argument
                // names "火球爆炸" for 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "一技能", 绑定角色,
                    this, new float[2] { 0, 6.5f }, 0.6f, 0, 1,
                    "一技能", "检测", 3.5f, "空中受击1",
                    "检测", 5f, "空中受击1", "检测", 5f, "空中受击1",
                    "暂无", 0, "受击动作", "",
                    "暂无", 1, 1, 10, 10,
                    "暂无", 2 * 攻击方向, 0.1f, 20, 0, 0,
                    "暂无", 1, 0, "暂无", 1,
                    "暂无", "火球爆炸");
                // The move starts after the box is created. 命中回调 replaces it with 水平移动(0.1f, 20)
                // on the first explosion hit.
                水平移动(14, 30);
            }
            else if (触发帧 == 2)
            {
                // The second fireball box names "火球命中", which leads 命中回调 to call 技能冷却 while the
                // character is in the "强者" form.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3), "一技能", 绑定角色,
                    this, new float[2] {0, 8 }, 0.2f, 1200, 1,
                    "一技能", "击飞", 15f, "空中受击1",
                    "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 5, 10,
                    "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f,  0,
                    "单次", 2, 0, "属性", 1,
                    "暂无", "火球命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "起爆符1")
        {
            if (触发帧 == 0)
            {
                // A result of 0 plays sound 2, and any other result plays sound 3.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(2, 1);
                }
                else
                {
                    播放音效(3, 1);
                }
                是否飞行物 = true;
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // The shake, the box and the blur all happen on the same frame. The box's last
                // argument is "暂无", so 命中回调 matches nothing for it.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "二技能", 绑定角色,
                    this, new float[2] { 0, 7 }, 0.2f, 250, 1,
                    "二技能", "击飞", 15f, "空中受击1",
                    "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 5, 10,
                    "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f,  0,
                    "暂无", 2, 0, "属性", 1,
                    "暂无", "暂无");
                //径向模糊
                Camera.main.gameObject.GetComponent<RadialBlur>().径向模糊(2f, 0.5f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "起爆符2")
        {
            // Only frame 1 is handled for this clip, and it does the sound, the flag, the shake,
            // the box and the blur in one step. Its box is wider and its blur stronger than those
            // of "起爆符1".
            if (触发帧 == 1)
            {
                播放音效(1, 1);
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10.5f, 2.5f), "二技能", 绑定角色,
                    this, new float[2] { 0, 8 }, 0.2f, 300, 1,
                    "二技能", "击飞", 13f, "空中受击1",
                    "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                    "暂无", 0, "受击动作", "",
                    "水平击退", 1, 1, 5, 10,
                    "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.2f,  0,
                    "暂无", 2, 0, "属性", 1,
                    "暂无", "暂无");
                //径向模糊
                Camera.main.gameObject.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {

            // Frames are matched by exact value, so checking 11 before 1 changes nothing. Frames
            // 0, 1 and 11 aim the camera above the base at y + 8, y + 5 and y + 11.
            if (触发帧 == 0)
            {
                //镜头特写
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 8), 20, 2, 1.5f, 10);
            }
            else if (触发帧 == 11)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 11), 8, 3, 1.1f, 8);
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 5), 9, 3, 1.25f, 8);
            }
            else if (触发帧 == 2)
            {
                // Frames 2 and 3 spawn two "不跟随" boxes at the base, with the second one larger: 35
                // by 5.5 against 30 by 5.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),"不跟随",new Vector2(30,5),"奥义",绑定角色,
                this,new float[2] {0,12 },0.2f,350,1,
                "奥义","击飞",4,"空中受击1",
                "击飞",6,"空中受击1","击飞",6,"空中受击1",
                "暂无",0,"受击动作","",
                "水平击退",1,1,2,10,
                "暂无",0,0.1f,15,0,0,
                "暂无",2,0,"打击",1,
                "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 5.5f), "奥义", 绑定角色,
                this, new float[2] { 0, 13 }, 0.2f, 400, 1,
                "奥义", "击飞", 11, "空中受击1",
                "击飞", 13, "空中受击1", "击飞", 13, "空中受击1",
                "暂无", 0, "受击动作", "",
                "水平击退", 1, 1, 15, 10,
                "暂无", 0, 0.1f, 15, 0.1f, 0,
                "暂无", 2, 0, "打击", 1,
                "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Frame 4 calls 动画停止解除 on the bound character, after both boxes of the ultimate.
                绑定角色.动画停止解除();
            }
        }
    }

    /// <summary>
    /// Callback names other than the two handled here are ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // If one fireball box hits several targets, only the first "火球爆炸" call slows the effect
        // and switches it to stage 9.
        if (回调效果 == "火球爆炸" && !一技能是否命中)
        {
            一技能是否命中 = true;
            水平移动(0.1f, 20);
            特效转阶段("", 9);
        }else if (回调效果 == "火球命中" && 绑定角色.强化形态 == "强者")
        {
            // This runs on every "火球命中" callback while 强化形态 is "强者", and no flag limits how often.
            绑定角色.技能冷却("一技能",1);
        }
    }


}
