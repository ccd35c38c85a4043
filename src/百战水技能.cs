/*
 * Drives the skill effect's animation events and its grab-and-hold behaviour. B动画事件 maps each
 * frame index to one action: spawning hit, grab or pull boxes, kunai, flashes or an explosion
 * effect, teleporting the character to marker children, or advancing the character's attack stage.
 * Grab boxes tagged "一技能抓" report back through 抓取回调, which adds the target to 三段抓取, and Update
 * then pins every listed target to 抓取位置 each frame. Hit boxes tagged "一技能命中" or "飞雷神" report
 * through 命中回调, which marks the target via 飞标. 对象池销毁 resets this state before returning the object
 * to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class 百战水技能 : 攻击特效脚本
{
    public bool 一技能命中;
    public Transform 抓取位置;  //三段吸血的抓取位置
    /// <summary>
    /// This list is filled only by 抓取回调 and emptied only in 对象池销毁. It is not deduplicated, so a
    /// target grabbed twice appears twice, and that only repeats the same position write.
    /// </summary>
    public List<Character> 三段抓取;


    /// <summary>
    /// n indexes the children of child 3. It must be within that child's range.
    /// </summary>
    public void 闪光(int n)
    {
        生成纯特效(通用特效预制体[0], transform.GetChild(3).GetChild(n).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this, "顶特效层");
    }


    private void Update()
    {
        // This Update hides the base one, so the base logic runs only because of this explicit
        // call.
        base.Update();
        if(三段抓取.Count > 0)
        {
            for(int i = 0; i < 三段抓取.Count ; i++)
            {
                // The targets' base positions are overwritten every frame, so held targets cannot
                // move away while the effect lives.
                三段抓取[i].底座位置.position = 抓取位置.position;
            }
        }
    }


    protected override void B动画事件(int 触发帧)
    {
        if (触发帧 == 0)
        {
            // The final argument "一技能命中" routes this box's hits to 命中回调, which can advance the
            // character from "一技能1段" to "一技能2".
            生成攻击框(new Vector2(特效底座.transform.position.x + 0.43f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.2f),
                "一技能", 绑定角色, this, new float[2] { 0, 6 }, 0.5f, 350, 1, "一技能", "击飞", 7, "空中受击1", "僵直", 1, "地面受击1", "暂无", 0, "无", "暂无", 0, "受击动作", "", "水平击退", 0, 0,0, 0, "暂无", 0, 0, 0, 0.5f, 0, "单次", 2, 0, "斩击", 3, "","一技能命中");
        }
        else if (触发帧 == 1)
        {
            // Indices 1 to 3 each throw a kunai 11 units ahead of the effect in the facing
            // direction, at heights y, y+2 and y−2. They do this only when the bound character has
            // a 百战水 component.
            if (绑定角色.GetComponent<百战水>())
            绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y, 0));
        }
        else if (触发帧 == 2)
        {
            if (绑定角色.GetComponent<百战水>())
            绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y + 2, 0));
        }
        else if (触发帧 == 3)
        {
            if (绑定角色.GetComponent<百战水>())
            绑定角色.GetComponent<百战水>().生成苦无(new Vector3(transform.position.x + 攻击方向 * 11, transform.position.y - 2, 0));
        }
        else if (触发帧 == 4)
        {
            生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(0).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this, "顶特效层");
            // Indices 4 to 6 flash at child 2's children 0–2 and move the character's x to
            // children 4–6. The character's height is kept.
            绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(4).position.x, 绑定角色.底座位置.position.y);
        }
        else if (触发帧 == 5)
        {
            生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(1).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this, "顶特效层");
            绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(5).position.x, 绑定角色.底座位置.position.y);
        }
        else if (触发帧 == 6)
        {
            生成纯特效(通用特效预制体[0], transform.GetChild(2).GetChild(2).position, new Vector2(1, 1), 攻击方向, "闪光1", "不跟随", this, "顶特效层");
            绑定角色.底座位置.position = new Vector2(transform.GetChild(2).GetChild(6).position.x, 绑定角色.底座位置.position.y);
        }
        else if (触发帧 == 7)
        {
            // Unlike 4–6, index 7 moves the character fully onto marker 7, including its height.
            绑定角色.底座位置.position = transform.GetChild(2).GetChild(7).position;
        }
        else if (触发帧 == 8)
        {
            // The tag "一技能抓" sends grabbed targets to 抓取回调, which adds them to 三段抓取 to be held at
            // 抓取位置.
            生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.5f), "二技能抓取",
                绑定角色, this, new float[2] { 0, 8 }, 0.4f, 300, 2, "一技能", true, "一技能抓2", "原地抓取", 0.2f, "抓取受击1", 2.5f, "飞雷神抓a", 攻击方向 * 0, "暂无",
                2, 1, 10f, 20f, 0f, 0, "单次", 3, 10, "暂无", 1, "闪白", "暂无", "一技能抓");
        }
        else if(触发帧==9)
        {
            if (三段抓取.Count > 0) 
                特效转阶段("", 0);
            else
                特效转阶段("", 0);
        }


        else if (触发帧 == 10)
        {
            // Indices 10 and 11 branch the combo to stage 7 or stage 8. They act only if the
            // character is still in "一技能6段", so a character knocked out of that stage is not
            // pulled back into it.
            if (绑定角色.当前动画名 == "一技能6段")
            {
                绑定角色.攻击转阶段("一技能7", "一技能7段", 0);
            }
        }
        else if (触发帧 == 11)
        {
            if (绑定角色.当前动画名 == "一技能6段")
            {
                绑定角色.攻击转阶段("一技能8", "一技能8段", 0);
            }
        }
        else if (触发帧 == 12)
        {
            // This box does not follow the base. It stays fixed 10.67 units ahead of where the
            // effect was when the event fired.
            生成抓取框(new Vector2(transform.position.x + 10.67f * 攻击方向, transform.position.y), "不跟随", new Vector2(28, 3.1f), "二技能抓取",
                绑定角色, this, new float[2] { 0, 8 }, 0.3f, 95, 2, "一技能", true, "螺旋丸抓", "固定抓取", 0.5f, "抓取受击1", 0.3f, "螺旋丸抓", 攻击方向 * 3, "暂无",
                2, 1, 10f, 20f, 0f, 0, "单次", 2, 1, "打击", 1, "无", "暂无", "无");
        }
        else if (触发帧 == 13)
        {
            // A negative offset puts this box 3.99 units behind the effect relative to its facing.
            生成攻击框(new Vector2(特效底座.transform.position.x + -3.99f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 3.7f),
                "一技能", 绑定角色, this, new float[2] { 0, 10 }, 0.5f, 200, 1, "一技能", "击飞", 23, "空中受击1", "击飞", 23, "空中受击1", "击飞", 23, "空中受击1", "击飞", 23, "空中受击1", "螺旋丸抓", "水平击退", 0, 0,0, 0, "暂无", 0, 0, 0, 0, 0, "上下", 3, 10, "暂无", 0);
        }
        else if (触发帧 == 14)
        {
            // The explosion is spawned through the character rather than this effect, 14 units
            // ahead.
            绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(transform.position.x + 14f * 攻击方向, transform.position.y), new Vector2(1, 1),
                攻击方向, "螺旋丸爆炸1", 绑定角色, 归属, "无", 0);
        }
        else if (触发帧 == 15)
        {
            生成纯特效(通用特效预制体[1], transform.GetChild(0).position, new Vector2(1, 1), 攻击方向, "闪光", "不跟随", this,"顶特效层");
        }
        else if (触发帧 == 16)
        {
            生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "二技能抓取",
                绑定角色, this, new float[2] { 0, 8 }, 0.4f, 90, 2, "一技能", true, "螺旋丸抓", "原地抓取", 0.2f, "抓取受击1", 0.7f, "一技能抓2", 攻击方向 * 0, "暂无",
                2, 1, 10f, 20f, 0f, 0, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "一技能抓");
        }
        else if (触发帧 == 17)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 3.08f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.2f),
                "一技能", 绑定角色, this, new float[2] { 0, 8 }, 0.5f, 150, 1, "一技能", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "上下", 3, 10, "暂无", 0,"","一技能命中");
        }
        else if(触发帧==18)
        {
            // This box is spawned by the character, not this effect. Its returned Attack then has
            // 击退距离 set to 20 after creation.
            绑定角色.生成攻击框(new Vector2(特效底座.transform.position.x + 8.24f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 2.2f), "二技能1段",
                绑定角色, new float[2] { 0, 8 }, 0.15f, 80, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 90,2, "暂无", 0,0,0, 0, 0, "单次", 3, 10, "打击", 7, "暂无","螺旋丸弹墙").GetComponent<Attack>().击退距离 = 20f;
        }
        else if (触发帧 == 19)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 7.34f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(17f, 2.2f), "一技能",
                绑定角色, this, new float[2] { 0, 8 }, 0.5f, 200, 1, "一技能", "击飞", 6, "空中受击1", "僵直", 1, "地面受击1", "无", 0, "无", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15,8, "暂无", 0, 0,0, 0, 0, "单次", 2, 0, "斩击", 3, "","飞雷神");
        }
        else if (触发帧 == 20)
        {
            // This is a pull box ("纯吸附"/"水平吸附") with zero strength. The pull value 4 × 攻击方向 flips
            // with facing.
            生成攻击框(new Vector2(特效底座.transform.position.x + 2.53f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10, 2.5f), "一技能",
                绑定角色, this, new float[2] { 0, 8 }, 0.3f, 0, 1, "一技能", "纯吸附", 0, "", "纯吸附", 1, "", "纯吸附", 0, "", "暂无", 0, "受击动作", "", "", 0,0,0, 0, "水平吸附", 4 * 攻击方向, 0.5f, 15, 0, 0, "单次", 2, 10, "暂无", 0, "","飞雷神");
        }
        else if (触发帧 == 21)
        {
            // Indices 21 and 22 spawn identical boxes except for the pull value (2.54 × facing
            // versus 0) and one later parameter (9 versus 13).
            生成攻击框(new Vector2(特效底座.transform.position.x + 10.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 2.5f),
                "一技能", 绑定角色, this, new float[2] { 0, 10 }, 0.3f, 90, 1, "一技能", "浮空", 6, "空中受击1", "浮空", 6, "空中受击1", "浮空", 6, "空中受击1", "", 0,
                "空中受击1", "", "水平击退", 0, 0, 0, 0, "水平吸附", 2.54f * 攻击方向, 0.3f, 9, 0, 0, "单次", 2, 1, "斩击", 3, "暂无","飞雷神");
        }
        else if (触发帧 == 22)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 10.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 2.5f),
                "一技能", 绑定角色, this, new float[2] { 0, 10 }, 0.3f, 90, 1, "一技能", "浮空", 6, "空中受击1", "浮空", 6, "空中受击1", "浮空", 6, "空中受击1", "", 0, 
                "空中受击1", "", "水平击退", 0, 0, 0, 0, "水平吸附", 0, 0.3f, 13, 0, 0, "单次", 2, 1, "斩击", 3, "暂无","飞雷神");
        }
        else if (触发帧 == 23)
        {
            // The grab spawns only while 一技能长按 is above zero and a 飞雷神 target exists. It is placed
            // at that target's base position.
            if (绑定角色.GetComponent<百战水>().一技能长按 > 0 && 绑定角色.GetComponent<百战水>().飞雷神 != null)
            {
                生成抓取框(new Vector2(绑定角色.GetComponent<百战水>().飞雷神.底座位置.position.x, 绑定角色.GetComponent<百战水>().飞雷神.底座位置.position.y), "不跟随",
                    new Vector2(6f, 2.5f), "二技能抓取", 绑定角色, this, new float[2] { 0, 8 }, 0.2f, 100, 2, "一技能", true, "飞雷神抓a", "原地抓取", 0.2f, "抓取受击1", 2.5f,
                     "无", 攻击方向 * 0, "暂无", 2, 1, 10f, 20f, 0f, 0, "单次", 3, 0, "暂无", 1, "", "暂无", "一技能抓");
            }
        }
        else if (触发帧 == 24)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 0.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15.74f, 2f),
                "一技能", 绑定角色, this, new float[2] { 0, 10 }, 0.5f, 400, 1, "一技能", "击飞", 18, "空中受击2", "击飞", 18, "空中受击2", "击飞", 18, "空中受击2", "", 0, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "上下", 3, 10, "暂无", 0);
        }
        else if (触发帧 == 25)
        {
            // Indices 25 to 27 repeat the same box at the base's height, then 0.6 above it and 0.6
            // below it.
            生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17, 2f),
    "一技能", 绑定角色, this, new float[2] { 0, 8 }, 0.3f, 300, 1, "二技能", "击飞", 10, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11, "空中受击2", "", 0, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "斩击", 3, "暂无");
        }
        else if (触发帧 == 26)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(17, 2f),
    "一技能", 绑定角色, this, new float[2] { 0, 8 }, 0.3f, 300, 1, "二技能", "击飞", 10, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11, "空中受击2", "", 0, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "斩击", 3, "暂无");
        }
        else if (触发帧 == 27)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y  -0.6f), "跟随底座", new Vector2(17, 2f),
    "一技能", 绑定角色, this, new float[2] { 0, 8 }, 0.3f, 300, 1, "二技能", "击飞", 10, "空中受击2", "僵直", 0.7f, "地面受击2", "击飞", 11, "空中受击2", "", 0, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "斩击", 3, "暂无");
        }
        else if (触发帧 == 28)
        {
            // This is a normal-attack box whose hits are tagged "飞雷神", so each hit marks its
            // target through 飞标.
            生成攻击框(new Vector2(特效底座.transform.position.x + 0.43f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f),
                "", 绑定角色, this, new float[2] { 0, 7.5f }, 0.5f, 200, 0, "普攻", "击飞", 6, "空中受击1", "僵直", 0.7f, "地面受击1", "暂无", 0, "无", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 9, 6, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "斩击", 3, "", "飞雷神");
        }
    }

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Both tags mark the target. Only "一技能命中" also advances the stage, and only from "一技能1段".
        if(回调效果 == "一技能命中")
        {
            百战水 百战 = 特效绑定角色.GetComponent<百战水>();
            百战.飞标(命中目标);
            if (百战.当前动画名 == "一技能1段")
            {
                百战.攻击转阶段("一技能2", "一技能2段", 0);
            }
        } 
        if (回调效果 == "飞雷神")
        {
            百战水 百战 = 特效绑定角色.GetComponent<百战水>();
            百战.飞标(命中目标);
        }
    }
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能抓")
        {
            // Targets are held only after this callback adds them. Grabs with other tags are
            // ignored.
            三段抓取.Add(命中目标);
        }
    }


    public override void 对象池销毁()
    {
        //清空所有信息
        特殊功能 = "";
        特殊序号 = 0;      
        特效事件效果 = "";
        是否开始特效事件 = false;
        特效事件计时 = 0;
        是否开始消失 = false;
        消失计时 = 0;
        // Clearing the list before pooling stops a reused instance from pinning targets from its
        // previous use in Update.
        三段抓取.Clear();
        ObjectPool.Instance.PushObject(gameObject);
    }
}
