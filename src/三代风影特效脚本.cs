/*
 * Drives an effect object from its Animator. Each frame, Update runs the inherited Move, records
 * the current clip name, can pin the effect base to another character, and can ramp up a radial
 * blur. B动画事件 does most of the work: it branches first on the current layer-0 clip name and then
 * on 触发帧, and uses the inherited 生成攻击框 and 生成抓取框 to spawn attack and grab boxes, shake the screen,
 * play sounds or move the camera. The two paths share the 跟随 and 加强模糊 flags and 模糊强度: animation
 * frames switch them, and Update acts on them. 抓取回调 compares its string against the last string
 * arguments given to 生成抓取框 and sets a flag on the bound character's 三代风影 component.
 */
using UnityEngine;

public class 三代风影特效脚本 : 攻击特效脚本
{
    public GameObject 小方块1;
    public GameObject 小方块2;
    public bool 分身是否触发;
    /// <summary>
    /// Set true by 触发帧 2 and false by 触发帧 3 of "三代风影子技能方块". While it is true, Update moves the
    /// effect base onto 跟随对方角色 every frame.
    /// </summary>
    bool 跟随;
    /// <summary>
    /// Set true by 触发帧 1 and false by 触发帧 2 of "三代风影大招砂铁钻". While it is true, Update grows 模糊强度 and
    /// pushes it to the camera blur.
    /// </summary>
    bool 加强模糊;
    /// <summary>
    /// Rises by 15 per second while 加强模糊 is on, and is reset to 0 both when the ramp starts and
    /// when it stops. At 60 fps each frame adds 0.25, so after half a second the value passed to
    /// 径向模糊 is about 7.5.
    /// </summary>
    float 模糊强度;
    /// <summary>
    /// Must be assigned before 跟随 turns on. Otherwise the position copy in Update dereferences null
    /// on every frame until 跟随 is cleared.
    /// </summary>
    public Character 跟随对方角色;
    /// <summary>
    /// Move runs before the follow step, so on frames where 跟随 is true the base position set below
    /// overrides whatever Move did to it this frame.
    /// </summary>
    protected override void Update()
    {
        Move();
        // GetCurrentAnimatorClipInfo returns an empty array when layer 0 has no clip playing, so
        // indexing [0] here and in B动画事件 throws in that state.
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (跟随)
        {
            // Only x and y are copied from the target's 底座位置, and z is forced to 0. The effect
            // therefore tracks the target in the plane but never takes its depth.
            特效底座.transform.position = new Vector3(跟随对方角色.底座位置.transform.position.x, 跟随对方角色.底座位置.transform.position.y, 0);
        }
        if (加强模糊)
        {
            模糊强度 += Time.deltaTime * 15;
            // Main camera must carry a RadialBlur component. It is looked up again on every call,
            // here each frame while 加强模糊 is set and in several animation frames below.
            Camera.main.GetComponent<RadialBlur>().径向模糊(模糊强度, 0.01f);
        }
    }

    /// <summary>
    /// Each branch reads the clip name fresh, not the 当前动画名 cached in Update. Within a clip, 触发帧
    /// picks which step runs, and a clip name or index with no branch does nothing. The "三代风影大招砂铁钻"
    /// branch mixes else-if and plain if chains, but since 触发帧 holds one value per call, at most
    /// one step runs either way.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影刺出现")
        {
            if (触发帧 == 0)
            {
                // 特效限位 is only ever set to true in this method, here and at 触发帧 2 of "风影方块砂铁时雨".
                // Nothing shown resets it.
                特效限位 = true;
                // Grab box at the base, 8 by 2, with "跟随底座". Its last string "三代风影刺抓取命中1" is the
                // value 抓取回调 checks in order to also apply 黑白化(0.3f).
                生成抓取框(
                    new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8f, 2f),
                    "风影2技能刺抓取", 绑定角色, this,//基础
                    new float[] { 0, 9 },
                    0.2f,
                    300,
                    2,
                    "二技能",//伤害类
                    true, "风影2技能刺抓取", "固定抓取", 3.5f, "抓取受击2", 1.3f, "风影2技能刺抓取", 0f,
                    "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "自定义", 6, "暂无"
                    , "暂无", "三代风影刺抓取命中1");//抓取类
            }
            if (触发帧 == 1)
            {

                // Frame 1 follows the grab with an attack box at the same spot, 8 by 2.5, for 200.
                // All four hit reactions are "击飞", with force 9 then 10, 10, 10.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(8f, 2.5f),//大小
                    "二技能", 绑定角色, this,//基础
                   new float[] { 0, 9 },
                    0.2f,
                    200,
                    1,
                    "二技能",//伤害类
                    "击飞", 9f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                     "风影2技能刺抓取", "水平击退",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 2, "暂无",
                      1, "暂无", "暂无");//千幻类
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影刺多加2个")
        {
            if (触发帧 == 0)
            {
                // Same shape as the grab in "风影刺出现", but the arguments differ: 2.5f instead of
                // 1.3f, 1 instead of 2 after 300, 0 instead of 1 in the late group, and the ending
                // string "三代风影刺抓取命中", which in 抓取回调 only sets the flag.
                生成抓取框(
                    new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8f, 2f),
                    "风影2技能刺抓取", 绑定角色, this,//基础
                    new float[] { 0, 9 },
                    0.2f,
                    300,
                    1,
                    "二技能",//伤害类
                    true, "风影2技能刺抓取", "固定抓取", 3.5f, "抓取受击2", 2.5f, "风影2技能刺抓取", 0f,
                    "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "自定义", 6, "暂无"
                    , "暂无", "三代风影刺抓取命中");//抓取类
            }
            if (触发帧 == 1)
            {

                // Same as frame 1 of "风影刺出现", except the box height is 2 instead of 2.5.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(8f, 2f),//大小
                    "二技能", 绑定角色, this,//基础
                   new float[] { 0, 9 },
                    0.2f,
                    200,
                    1,
                    "二技能",//伤害类
                    "击飞", 9f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                    "击飞", 10f, "空中受击2",
                     "风影2技能刺抓取", "水平击退",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 2, "暂无",
                      1, "暂无", "暂无");//千幻类
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影方块")
        {
            if (触发帧 == 0)
            {
                // Frame 0 spawns two 12-wide boxes, one 6 units to each side of the base along
                // 攻击方向. For example, with the base at x = 10 and 攻击方向 = 1, the centres are 4 and
                // 16. In this frame the box on the minus side gets -5 * 攻击方向 after "水平吸附", and the
                // box on the plus side gets +5.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(12f, 2.5f),//大小
                    "一技能", 绑定角色, this,//基础
                   new float[] { 0, 7 },
                    0.1f,
                    100,
                    1,
                    "一技能",//伤害类
                    "浮空", 3f, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "暂无", 0f, "受击动作",
                     "", "暂无",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "水平吸附", -5f * 攻击方向, 0.1f, 50
                    , 0, 0, "单次", 1, 1, "暂无",
                      1, "暂无", "暂无");//千幻类
                // Mirror of the box above: placed at +6 * 攻击方向, with +5 * 攻击方向 after "水平吸附".
                生成攻击框(
                   new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(12f, 2.5f),//大小
                    "一技能", 绑定角色, this,//基础
                   new float[] { 0, 7 },
                    0.1f,
                    100,
                    1,
                    "一技能",//伤害类
                    "浮空", 3f, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "暂无", 0f, "受击动作",
                     "", "暂无",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "水平吸附", 5f * 攻击方向, 0.1f, 50
                    , 0, 0, "单次", 1, 1, "暂无",
                      1, "暂无", "暂无");//千幻类
            }
            else if (触发帧 == 1)
            {
                // In frame 1 the pairing of sign and side is reversed compared with frame 0. The
                // plus-side box gets -4 * 攻击方向 and the minus-side box gets +4. The damage value
                // also drops to 10 and the value after the pull drops to 30.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(12f, 2.5f),//大小
                    "一技能", 绑定角色, this,//基础
                   new float[] { 0, 7 },
                    0.1f,
                    10,
                    1,
                    "一技能",//伤害类
                    "浮空", 3f, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "暂无", 0f, "受击动作",
                     "", "暂无",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "水平吸附", -4 * 攻击方向, 0.1f, 30
                    , 0, 0, "单次", 1, 1, "暂无",
                      1, "暂无", "暂无");//千幻类
                生成攻击框(
                   new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                                      new Vector2(12f, 2.5f),//大小
                    "一技能", 绑定角色, this,//基础
                   new float[] { 0, 7 },
                    0.1f,
                    10,
                    1,
                    "一技能",//伤害类
                    "浮空", 3f, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "浮空", 3, "空中受击2",
                    "暂无", 0f, "受击动作",
                     "", "暂无",//硬直类
                     1, 1,//模拟属性类
                    10, 10, //冲击类
                    "水平吸附", 4 * 攻击方向, 0.1f, 30
                    , 0, 0, "单次", 1, 1, "暂无",
                      1, "暂无", "暂无");//千幻类
            }
            else if (触发帧 == 2)
            {
                // Last hit of this clip: a single centred box, 12 by 2.7, for 300. Its impact pair
                // is -20, 20, unlike the 10, 10 of the earlier boxes, and its flash string is
                // "闪黑". The strongest shake of the clip (3) follows it.
                生成攻击框(
                  new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                  "跟随底座",
                                     new Vector2(12f, 2.7f),//大小
                   "一技能", 绑定角色, this,//基础
                  new float[] { 0, 7 },
                   0.1f,
                    300,
                   1,
                   "一技能",//伤害类
                   "击飞", 15f, "空中受击2",
                   "浮空", 17, "空中受击2",
                   "击飞", 17, "空中受击2",
                   "暂无", 0f, "受击动作",
                    "", "暂无",//硬直类
                     1, 2,//模拟属性类
                   -20, 20, //冲击类
                   "暂无", 0f, 0, 0, 0.3f, 0, "暂无", 3, 1, "暂无",
                     1, "闪黑", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影方块砂铁时雨")
        {
            if (触发帧 == 0)
            {
                // "不跟随" is passed instead of "跟随底座", and the offset term 0 * 攻击方向 is always 0. The
                // box therefore centres on the base's position at this moment.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                                       new Vector2(14f, 3f),//大小
                     "一技能", 绑定角色, this,//基础
                    new float[] { 0, 10 },
                     0.2f,
                     90,
                     1,
                     "一技能",//伤害类
                     "击飞", 3f, "空中受击1",
                     "击飞", 4, "空中受击1",
                     "击飞", 4, "空中受击1",
                     "暂无", 0f, "受击动作",
                      "", "暂无",//硬直类
                     0, 1,//模拟属性类
                     10, 10, //冲击类
                     "中心吸附", 0f, 0.1f, 15, 0, 0,
                      "暂无", 1, 10, "斩击", 1, "暂无", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(0);
            }
            else if (触发帧 == 1)
            {

                // Second hit: 15 wide, 150 damage and "水平击退". Shake 3, sound 1 and 黑白化(0.4f)
                // follow, compared with shake 1 and sound 0 for the first hit.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "不跟随",
                                       new Vector2(15f, 3f),//大小
                     "一技能", 绑定角色, this,//基础
                    new float[] { 0, 10 },
                     0.2f,
                     150,
                     1,
                     "一技能",//伤害类
                     "击飞", 11f, "空中受击1",
                     "击飞", 14, "空中受击1",
                     "击飞", 14, "空中受击1",
                     "暂无", 0f, "受击动作",
                      "", "水平击退",//硬直类
                     0, 2,//模拟属性类
                     -20, 20, //冲击类
                     "暂无", 0f, 0, 0, 0.3f, 0, "暂无", 1, 10, "自定义",
                     6, "闪白", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(1);
                Camera.main.GetComponent<RadialBlur>().黑白化(0.4f);
            }
            else if (触发帧 == 2)
            {
                // Frame 2 spawns nothing. It only sets 特效限位.
                特效限位 = true;
            }



        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普1a")
        {
            if (触发帧 == 0)
            {
                // These "风影强普" clips each pass "不底座" and differ mainly in offset and size. For 1a
                // the box is 20 wide, centred 2 units behind the base: with the base at x = 4 and
                // 攻击方向 = -1, the centre is 4 - 2 * (-1) = 6.
                生成攻击框(
                   new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y),
                   "不底座",
                                      new Vector2(20f, 2f),//大小
                    "普攻", 绑定角色, this,//基础
                   new float[] { 0, 7.2f },
                    0.2f,
                    100,
                    1,
                    "普攻",//伤害类
                    "击飞", 6f, "空中受击2",
                    "僵直", 0.5f, "地面受击2",
                    "暂无", 8f, "空中受击1",
                     "暂无", 22, "暂无",
                     "暂无", "水平击退",//硬直类
                     1, 1,//模拟属性类
                    30, 12, //冲击类
                    "暂无", 0, 0, 0, 0, 0, "单次", 1, 0, "自定义",
                     6, "闪黑", "暂无");//千幻类
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普2a")
        {
            if (触发帧 == 0)
            {
                // 2a is centred on the base, 50 damage. It uses "水平吸附" with 0 and 5, where 1a used
                // "暂无".
                生成攻击框(
                   new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                   "不底座",
                                      new Vector2(20f, 2f),//大小
                    "普攻", 绑定角色, this,//基础
                   new float[] { 0, 11 },
                    0.2f,
                    50,
                    1,
                    "普攻",//伤害类
                    "击飞", 5f, "空中受击2",
                    "击飞", 5f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                     "暂无", 22, "暂无",
                      "暂无", "水平击退",//硬直类
                     1, -1,//模拟属性类
                    30, 30, //冲击类
                    "水平吸附", 0, 0.1f, 5, 0, 0, "单次", 1, 0, "自定义",
                     6, "闪黑", "暂无");//千幻类
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普3a")
        {
            if (触发帧 == 0)
            {

                // 3a moves the centre 1 unit forward along 攻击方向 and narrows the box to 18, for 100
                // damage.
                生成攻击框(
                  new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y),
                  "不底座",
                                     new Vector2(18f, 2f),//大小
                   "普攻", 绑定角色, this,//基础
                  new float[] { 0, 11 },
                   0.2f,
                    100,
                    1,
                    "普攻",//伤害类
                   "击飞", 6f, "空中受击2",
                   "击飞", 7f, "空中受击1",
                   "击飞", 8f, "空中受击1",
                     "暂无", 22, "暂无",
                      "暂无", "水平击退",//硬直类
                     1, -1,//模拟属性类
                   40, 30, //冲击类
                   "水平吸附", 0, 0.1f, 10, 0, 0, "单次", 2, 0, "自定义",
                    6, "闪黑", "暂无");//千幻类
            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普4a")
        {
            if (触发帧 == 0)
            {
                // 4a frame 0 is a light 13-wide hit for 30, with "暂无" in place of a flash string.
                // Frame 1 then lands the heavier hit.
                生成攻击框(
                        new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                        "不底座",
                        new Vector2(13f, 2f),//大小
                        "普攻", 绑定角色, this,//基础
                        new float[] { 0, 11 },
                        0.2f,
                        30,
                        1,
                        "普攻",//伤害类
                        "击飞", 4f, "空中受击2",
                        "击飞", 5f, "空中受击2",
                        "暂无", 3f, "空中受击1",
                         "暂无", 22, "暂无",
                          "暂无", "暂无",//硬直类
                        1, -1,//模拟属性类
                        40, 30, //冲击类
                        "水平吸附", 0, 0.1f, 10, 0, 0,
                         "暂无", 1, 0, "暂无",
                        6, "暂无", "暂无");//千幻类
            }

            else if (触发帧 == 1)
            {
                // 4a frame 1 deals 100, with force 11 on every reaction and "水平击退". A shake of 3
                // follows.
                生成攻击框(
                  new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                  "不底座",
                                     new Vector2(13f, 2f),//大小
                   "普攻", 绑定角色, this,//基础
                  new float[] { 0, 11 },
                   0.2f,
                    100,
                    1,
                    "普攻",//伤害类
                   "击飞", 11f, "空中受击1",
                   "击飞", 11f, "空中受击1",
                   "击飞", 11f, "空中受击1",
                     "暂无", 22, "暂无",
                      "暂无", "水平击退",//硬直类
                     1, 1,//模拟属性类
                   20, 20, //冲击类
                   "水平吸附", 0, 0.1f, 10, 0.15f, 0, "暂无", 3, 1, "自定义",
                    6, "闪黑", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普5a")
        {
            if (触发帧 == 0)
            {
                // 5a is a single 20 by 2.5 box for 30, with the pull value raised to 50 compared
                // with 10 in 3a and 4a.
                生成攻击框(
                       new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                       "不底座",
                                          new Vector2(20f, 2.5f),//大小
                       "普攻", 绑定角色, this,//基础
                       new float[] { 0, 7.2f },
                       0.2f,
                        30,
                        1,
                        "普攻",//伤害类
                        "击飞", 3f, "空中受击2",
                        "击飞", 4f, "空中受击1",
                        "击飞", 4f, "空中受击1",
                         "暂无", 22, "暂无",
                          "暂无", "暂无",//硬直类
                        1, 1,//模拟属性类
                        20, 30, //冲击类
                        "水平吸附", 0, 0.1f, 50, 0, 0, "单次", 1, 0, "自定义",
                        6, "闪黑", "暂无");//千幻类
            }



        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影子技能方块")
        {
            if (触发帧 == 0)
            {
                // Frame 0 is the first of two hits at a fixed spot ("不跟随"): 8 by 2.3 for 200.
                生成攻击框(
                      new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                      "不跟随",
                                         new Vector2(8f, 2.3f),//大小
                     "普攻", 绑定角色, this,//基础
                    new float[] { 0, 10 },
                     0.2f,
                     200,
                     1,
              "普攻",//伤害类
                    "击飞", 10f, "空中受击1",
                    "击飞", 13f, "空中受击1",
                    "击飞", 13f, "空中受击1",
                    "暂无", 0f, "受击动作",
                     "", "暂无",//硬直类
                    0, 1,//模拟属性类
                    10, 10, //冲击类
                    "暂无", 0f, 0.1f, 15f, 0.15f, 0, "单次", 2, 0, "斩击",
                    1, "暂无", "暂无");//千幻类
            }
            else if (触发帧 == 1)
            {

                // Frame 1 widens the box to 13 by 2.7, for 300 with "水平击退", "闪白" and a shake of 3.
                生成攻击框(
                       new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                       "不跟随",
                                          new Vector2(13f, 2.7f),//大小
                        "普攻", 绑定角色, this,//基础
                       new float[] { 0, 10 },
                        0.2f,
                        300,
                        1,
                        "普攻",//伤害类
                        "击飞", 12f, "空中受击1",
                        "击飞", 14f, "空中受击1",
                        "击飞", 14, "空中受击1",
                         "暂无", 0f, "受击动作",
                          "", "水平击退",//硬直类
                        1, 1,//模拟属性类
                        10, 20, //冲击类
                        "暂无", 0f, 0f, 0f, 0.2f, 0, "暂无", 1, 0, "自定义", 6,
                        "闪白", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 3);

            }
            else if (触发帧 == 2)
            {
                // Frames 2 and 3 bracket the stretch in which Update keeps snapping the effect
                // base onto 跟随对方角色.
                跟随 = true;

            }
            else if (触发帧 == 3)
            {
                跟随 = false;

            }



        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影大招砂铁钻")
        {
            if (触发帧 == 0)
            {
                // Frames 0 and 3 frame a point 7.3 units behind and 7.8 above the base. Frame 0
                // passes 20 as the third number and frame 3 passes 2. The other numbers are the
                // same.
                战斗通用事件.Instance.镜头特写不限位(
                  new Vector2(特效底座.transform.position.x - 7.3f * 攻击方向, 特效底座.transform.position.y + 7.8f), 100,
                 20, 1.3f, 10);

            }
            else if (触发帧 == 1)
            {
                // Resetting before enabling makes every ramp start from 0 instead of the value
                // left by a previous run.
                模糊强度 = 0;
                加强模糊 = true;
                // Unlike frames 0 and 3, the x offset of -3 is not scaled by 攻击方向, so this point
                // lies on the same side of the base whichever way the attack faces.
                战斗通用事件.Instance.镜头特写不限位(
              new Vector2(特效底座.transform.position.x - 3, 特效底座.transform.position.y + 6), 3,
             20, 1.2f, 1);
            }
            if (触发帧 == 2)
            {
                // Ramp stops and the stored strength returns to 0. No further 径向模糊 call is made
                // here, so the last value sent in Update is the last one the camera received.
                模糊强度 = 0;
                加强模糊 = false;

            }
            if (触发帧 == 3)
            {
                // Frame 3 combines 黑白化(1.17f), the longest value passed in this class, with the
                // second close-up and a shake of 3. Frame 4 repeats only the shake.
                Camera.main.GetComponent<RadialBlur>().黑白化(1.17f);
                战斗通用事件.Instance.镜头特写不限位(
                   new Vector2(特效底座.transform.position.x - 7.3f * 攻击方向, 特效底座.transform.position.y + 7.8f), 100,
                  2, 1.3f, 10);
                战斗通用事件.Instance.屏幕抖动("", 3);

            }
            if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 5)
            {
                // Frames 5 to 7 are a rising chain of attack boxes: 100, 180 and 300 damage, with
                // the width growing from 20 to 23 and force from 3 to 13 on the last. Frames 5 and
                // 6 name "风影奥义刺抓取", and frame 7 names "风影奥义刺抓取2", the same string frame 8's grab
                // box uses.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "不底座",
                                       new Vector2(20f, 4f),//大小
                     "奥义", 绑定角色, this,//基础
                    new float[] { 0, 11 },
                     0.2f,
                     100,
                     1,
                     "奥义",//伤害类
                     "击飞", 3f, "空中受击2",
                      "击飞", 3f, "空中受击2",
                     "击飞", 3f, "空中受击2",
                        "击飞", 3f, "空中受击2",
                     "风影奥义刺抓取", "暂无",//硬直类
                     1, 1,//模拟属性类
                     10, 10, //冲击类
                     "暂无", 0f, 0, 0, 0.1f, 0, "单次", 3, 0, "自定义", 6,
                     "闪黑", "暂无");//千幻类
            }
            else if (触发帧 == 6)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "不底座",
                                       new Vector2(20f, 4f),//大小
                     "奥义", 绑定角色, this,//基础
                    new float[] { 0, 11 },
                     0.2f,
                     180,
                     1,
                     "奥义",//伤害类
                     "击飞", 3f, "空中受击2",
                      "击飞", 3f, "空中受击2",
                     "击飞", 3f, "空中受击2",
                        "击飞", 3f, "空中受击2",
                     "风影奥义刺抓取", "暂无",//硬直类
                     1, 1,//模拟属性类
                     10, 10, //冲击类
                     "暂无", 0f, 0, 0, 0.1f, 0, "单次", 1, 0, "自定义", 6,
                     "闪黑", "暂无");//千幻类
            }
            else if (触发帧 == 7)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "不底座",
                                       new Vector2(23f, 4f),//大小
                     "奥义", 绑定角色, this,//基础
                    new float[] { 0, 11 },
                     0.2f,
                     300,
                     1,
                     "奥义",//伤害类
                     "击飞", 13f, "空中受击2",
                      "击飞", 13f, "空中受击2",
                     "击飞", 13f, "空中受击2",
                        "击飞", 13f, "空中受击2",
                     "风影奥义刺抓取2", "暂无",//硬直类
                     1, 1,//模拟属性类
                     10, 10, //冲击类
                     "暂无", 0f, 0, 0, 0.1f, 0, "单次", 3, 0, "自定义", 6,
                     "闪黑", "暂无");//千幻类
            }
            else if (触发帧 == 8)
            {
                // Final grab of this clip: 25 by 4, for 150. The value after "风影奥义刺抓取" is 3 *
                // 攻击方向, so it flips sign with facing. Its last string is "暂无", which matches no
                // branch in 抓取回调.
                生成抓取框
                    (new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "不底座",
                                       new Vector2(25f, 4f),//大小
                     "风影奥义刺抓取2", 绑定角色, this,//基础
                    new float[] { 0, 15 },
                     0.2f,
                     150,
                     1,
                     "奥义",//伤害类
                     true, "风影奥义刺抓取2", "固定抓取", 1f, "抓取受击2",
                     7, "风影奥义刺抓取", 3 * 攻击方向, "暂无",//抓取类
                       2, 1,//模拟属性
                        10, 20,//冲击类
                       0, 0, "暂无", 3, 1, "自定义", 6, "暂无"
                       , "暂无", "暂无");//千幻类
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影大招刺")
        {
            if (触发帧 == 0)
            {
                // Three centred 23 by 4 attack boxes on frames 0 to 2 (50, 80, 80), each with
                // sound 2. The shakes step down from 3 to 2 to 1.
                生成攻击框(
                       new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                       "不底座",
                                          new Vector2(23f, 4f),//大小
                        "奥义", 绑定角色, this,//基础
                       new float[] { 0, 11 },
                        0.2f,
                        50,
                        1,
                        "奥义",//伤害类
                        "击飞", 8f, "空中受击2",
                         "击飞", 8f, "空中受击2",
                        "击飞", 8f, "空中受击1",
                        "暂无", 22, "暂无",
                        "暂无", "暂无",//硬直类
                        1, 0,//模拟属性类
                        40, 30, //冲击类
                        "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义",
                        6, "闪黑", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(2);


            }
            else if (触发帧 == 1)
            {
                生成攻击框(
                       new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                       "不底座",
                                          new Vector2(23f, 4f),//大小
                        "奥义", 绑定角色, this,//基础
                       new float[] { 0, 11 },
                        0.2f,
                        80,
                        1,
                        "奥义",//伤害类
                        "击飞", 8f, "空中受击1",
                         "击飞", 8f, "空中受击1",
                        "击飞", 8f, "空中受击1",
                        "暂无", 22, "暂无",
                        "暂无", "暂无",//硬直类
                        1, 0,//模拟属性类
                        40, 30, //冲击类
                        "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义",
                        6, "闪黑", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(2);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(
                       new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y),
                       "不底座",
                                          new Vector2(23f, 4f),//大小
                        "奥义", 绑定角色, this,//基础
                       new float[] { 0, 11 },
                        0.2f,
                        80,
                        1,
                        "奥义",//伤害类
                        "击飞", 8f, "空中受击2",
                         "击飞", 8f, "空中受击2",
                           "击飞", 8f, "空中受击1",
                        "暂无", 22, "暂无",
                        "暂无", "暂无",//硬直类
                        1, 0,//模拟属性类
                        40, 30, //冲击类
                        "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义",
                        6, "闪黑", "暂无");//千幻类
                播放音效(2);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }

            else if (触发帧 == 3)
            {
                // Closing grab: 25 by 4, for 100, using "风影奥义刺抓取" and 3 after 抓取受击2 where the 砂铁钻
                // grab used 7. Its last string is "暂无", so 抓取回调 does nothing for it.
                生成抓取框
                    (new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                    "不底座",
                                       new Vector2(25f, 4f),//大小
                     "风影奥义刺抓取", 绑定角色, this,//基础
                    new float[] { 0, 15 },
                     0.2f,
                     100,
                     1,
                     "奥义",//伤害类
                     true, "风影奥义刺抓取", "固定抓取", 1f, "抓取受击2",
                     3, "风影奥义刺抓取", 3 * 攻击方向, "暂无",//抓取类
                       2, 1,//模拟属性
                        10, 20,//冲击类
                       0, 0, "暂无", 3, 0, "自定义", 6, "暂无"
                       , "暂无", "暂无");//千幻类
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(2);

            }
        }
    }
    /// <summary>
    /// Jumps the Animator straight to "风影刺长按". B动画事件 has no branch for that clip name, so any
    /// events it fires do nothing in this class.
    /// </summary>
    public void 爆炸()
    {
        特效动画.Play("风影刺长按");
    }

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {

    }
    /// <summary>
    /// Only the two strings passed as the last argument of the "风影刺" grab boxes are acted on. Any
    /// other value, including "暂无", falls through. 绑定角色 must carry a 三代风影 component, or the
    /// GetComponent result is null and the assignment throws.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Grab from "风影刺出现": adds a 0.3 黑白化 before setting the flag.
        if (回调效果 == "三代风影刺抓取命中1")
        {
            Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

            绑定角色.GetComponent<三代风影>().三代风影刺是否抓取命中 = true;
        }
        // Grab from "风影刺多加2个": sets the same flag without the camera effect.
        if (回调效果 == "三代风影刺抓取命中")
        {

            绑定角色.GetComponent<三代风影>().三代风影刺是否抓取命中 = true;
        }
    }
}
