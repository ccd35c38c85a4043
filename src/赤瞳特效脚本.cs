/*
 * Handles 赤瞳's effect-animation events. B动画事件 reads the clip playing on layer 0, picks a branch by
 * its name, and reacts to the frame tag passed in, mostly by spawning hitboxes through the
 * inherited 生成攻击框. Each 强化 clip repeats its plain counterpart's layout with larger damage
 * arguments (e.g. 130/160 become 180/200). The sword-wave clips also turn the effect into a moving
 * projectile. The 奥义 clip mirrors its text, stops time, zooms the camera and releases the
 * character's animation stop.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;

public class 赤瞳特效脚本 : 攻击特效脚本
{
 


    /// <summary>
    /// Text sprite of the 奥义 clip, mirrored on frame 0 to face 攻击方向.
    /// </summary>
    public SpriteRenderer 奥义文字;
    /// <summary>
    /// Branches on the clip name string, so renaming a clip in the Animator silently drops its
    /// hitboxes; indexing [0] requires a clip playing on layer 0, and frame tags without a branch
    /// do nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技剑气特效")
        {
            if (触发帧 == 0)
            {
            }
            else if (触发帧 == 1)
            {
                // Box is centred 10 units along 攻击方向, e.g. base at x=2 facing left gives 2 +
                // 10·(-1) = -8, and it follows the base because of "跟随底座".
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "普攻", 绑定角色, this, new float[] {0,8 }, 0.2f, 130, 1, "一技能", "浮空", 2.0f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1,1, 2, 10, "中心吸附", 0 * 攻击方向, 0.15f, 15, 0f, 0f, "单次",1,1,"斩击",4);


                ;


            }
            else if (触发帧 == 2)
            {
                // Second hit of the wave uses the same 20×3 box; the airborne reaction changes
                // from 浮空 to 击飞 and the ground 击飞 value rises from 5 to 7.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "普攻", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 160, 0, "一技能", "击飞", 5f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10, "中心吸附", 0 * 攻击方向, 0.15f, 15, 0.05f, 0f, "单次", 1, 1, "斩击", 4);


            }
            else if (触发帧 == 3)
            {
              ;
            }
            ;
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技剑气特效强化")
        {
            if (触发帧 == 0)
            {
            }
            else if (触发帧 == 1)
            {
                // Same geometry and reactions as the plain combo clip; only the damage argument
                // (180) and the trailing counts differ.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "普攻", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 180, 1, "一技能", "浮空", 2.0f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10, "中心吸附", 0 * 攻击方向, 0.15f, 15, 0f, 0f, "单次",1,2,"斩击",2);


                ;


            }
            else if (触发帧 == 2)
            {
                // Strengthened second hit, damage argument 200 instead of 160.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "普攻", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 200, 0, "一技能", "击飞", 5f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞",7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10, "中心吸附", 0 * 攻击方向, 0.15f, 15, 0.05f, 0f, "单次",1,3, "斩击",2);


            }
            else if (触发帧 == 3)
            {
              ;
            }
            ;
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能剑气特效")
        {
            if (触发帧 == 1)
            {
                // Marks the effect as a limited, flying object before starting 水平移动(13, 35), so
                // the wave travels while later frames keep spawning boxes that follow its base.
                特效限位 = true;
                是否飞行物 = true;
                水平移动(13, 35);
                //横方向的伤害


                生成攻击框(new Vector2(特效底座.transform.position.x -1* 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "一技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 150, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附", 3f * 攻击方向, 0.1f, 50, 0.05f, 0f, "单次",1,1,"斩击",1);
                ;




            }
            else if (触发帧 == 2)
            {
               ;

                // Repeats frame 1's hit with the box height raised from 1.5 to 2.
                生成攻击框(new Vector2(特效底座.transform.position.x -1* 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "一技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 150, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附", 3f * 攻击方向, 0.1f, 50, 0.05f, 0f, "单次",1,1,"斩击",1);
                ;




            }
            else if (触发帧 == 3)
            {
                // Finisher centred on the base with no offset, strong 击飞 values (13 and 15) and
                // "暂无" instead of 中心吸附.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "一技能", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 180, 1, "一技能", "击飞", 13.0f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10,"暂无", 0 * 攻击方向, 0.1f, 40, 0.15f, 0f, "单次",2,1,"斩击",1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能剑气特效强化")
        {
            if (触发帧 == 1)
            {
                // The strengthened wave moves faster (15 instead of 13) and its 12-unit box sits 2
                // units behind the base instead of 1.
                特效限位 = true;
                是否飞行物 = true;
                水平移动(15, 35);
                //横方向的伤害


                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 180, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附", 4f * 攻击方向, 0.1f, 50, 0.05f, 0f, "单次", 1,2,"斩击",2);
                ;




            }
            else if (触发帧 == 2)
            {
                ;

                // Same as frame 1 except the height grows from 2 to 2.5.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 180, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附", 4f * 攻击方向, 0.1f, 50, 0.05f, 0f, "单次", 1,2,"斩击",2);
                ;




            }
            else if (触发帧 == 3)
            {
                // Strengthened finisher: damage argument 200, 击飞 values 14 and 16, and 0.25 in
                // place of the plain 0.15.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 200, 1, "一技能", "击飞", 14.0f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 0 * 攻击方向, 0.1f, 40, 0.25f, 0f, "单次",2,3,"斩击",2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 0)
            {
                // Only -1 flips the sprite; any other 攻击方向 value leaves it unflipped.
                if (攻击方向 == -1)
                {
                    奥义文字.flipX = true;
                }
                else
                {
                    奥义文字.flipX = false;
                }
            }
            else if (触发帧 == 1)
            {
                // "不跟随" leaves the 25×4 box where the base was at spawn, 10 units ahead, instead
                // of tracking the effect.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "奥义", 绑定角色, this, new float[] { 0, 10f }, 0.2f, 150, 1, "奥义", "浮空", 5.0f, "空中受击1", "击飞", 13.0f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10,"水平吸附", 0, 0.15f, 15, 0f, 0f, "单次", 1,1,"斩击",2);

            }
            else if (触发帧 == 2)
            {
                // Second 奥义 hit: lower damage argument (130) and weaker 浮空/击飞 values than the
                // first.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "奥义", 绑定角色, this, new float[] { 0, 10f }, 0.2f, 130, 1, "奥义", "浮空", 4.5f, "空中受击1", "击飞", 8.0f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "水平吸附", 0, 0.15f, 15, 0f, 0f, "单次",1,2,"斩击",2);

            }
            else if (触发帧 == 3)
            {
                绑定角色.时停(1.5f);
            }
            else if (触发帧 == 4)
            {
                // Camera close-up aimed 10 ahead of and 8 above the base, matching the hitboxes'
                // horizontal centre.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x+10f*攻击方向, 特效底座.transform.position.y + 8), 30, 2, 0.95f, 30);

            }
            else if (触发帧 == 5)
            {
                // Releases the bound character's animation stop once the clip reaches frame 5.
                绑定角色.动画停止解除();
            }
        }



    }

    /// <summary>
    /// Empty override that does not call the base, so hits from these effects trigger nothing extra
    /// here.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
      

       
    }






}
