/*
 * Turns animation events on this effect into gameplay actions, choosing by the name of the clip
 * playing on layer 0 of 特效动画 and by the frame number the event passes. The actions are hit boxes,
 * grab boxes, screen shakes, camera close-ups, spawned effects and stage jumps through 特效转阶段. The
 * lightning-ball attack involves three members. Its frames start tracking and test for arrival,
 * Update moves the ball while 雷球追踪计时 is positive, and 命中回调 ends tracking early when the detection
 * box hits. 雷球爆炸, 雷球追踪计时 and 临时绑定角色 are the state these paths share.
 */
using UnityEngine;

public class 骨架佐特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Counts frame-1 hits of the 二技能持续 clip; the clip keeps jumping back while the count is below
    /// 8.
    /// </summary>
    public int 循环次数;
    /// <summary>
    /// Guards the lightning ball so the hit callback only triggers the explosion jump while this is
    /// false; frame 3's arrival path and the callback both set it.
    /// </summary>
    private bool 雷球爆炸;
    /// <summary>
    /// In the shown code this works as an on/off switch rather than a countdown: it is set to 0.7
    /// when the detection box spawns and to 0 on explosion.
    /// </summary>
    private float 雷球追踪计时;
    /// <summary>
    /// Cached cast of 绑定角色 to 骨架佐, assigned in the frame-0 or frame-1 events of the clips that need
    /// the derived type.
    /// </summary>
    private 骨架佐 临时绑定角色;

    protected override void Update()
    {
        base.Update();
        // Dereferences 临时绑定角色, so 普攻雷球 frame 1 must run before frame 2 starts tracking.
        // MoveTowards never overshoots: at 60 fps the step is 30 × 0.0167 ≈ 0.5 units per frame.
        if (雷球追踪计时 > 0)
        {
            特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 临时绑定角色.雷球追踪位置, 30 * Time.deltaTime);
        }

    }

    protected override void B动画事件(int 触发帧)
    {
   
        // Every branch re-reads the clip name on layer 0, so a clip must be playing there; an
        // empty clip-info array would make the [0] index throw.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能生成")
        {
            if (触发帧 == 0)
            {
         
                // Set on frame 0 of several clips so the effect is treated as a projectile from
                // the start of the clip.
                是否飞行物 = true;


            }
            else if (触发帧 == 11)
            {

                // Frames 11–13 place boxes 1, 3.2 and 7.8 units ahead along 攻击方向 and widen them
                // from 8 to 9.5 to 10, while the ninth argument rises from 80 to 100 to 150. For
                // 攻击方向 of -1, the frame-13 box centres 7.8 units left of the base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 6 }, 0.1f, 80, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 2 * 攻击方向, 0.1f, 20f, 0, 0, "打击", 1, 1, "暂无", 1, "闪黑", "暂无");


            }
            else if (触发帧 == 12)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 3.2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9.5f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 100, 1, "二技能", "浮空", 3, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 2 * 攻击方向, 0.1f, 20f, 0, 0, "打击", 1, 1, "暂无", 1, "闪黑", "暂无");


            }
            else if (触发帧 == 13)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 7.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 150, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 2 * 攻击方向, 0.1f, 20f, 0, 0, "打击", 1, 1, "暂无", 1, "闪黑", "暂无");


            }
            else if (触发帧 == 2)
            {
                // Spawns a new effect 13 units ahead, started with the name 二技能爆炸, which matches
                // the branch below.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 13 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "二技能爆炸", 绑定角色, 归属, "暂无", 0);


            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能爆炸")
        {
            if (触发帧 == 0)
            {
                // The cast throws InvalidCastException if 绑定角色 is not a 骨架佐.
                临时绑定角色 = (骨架佐)绑定角色;
                // Stores this explosion's animator on the character, so the character's own code
                // can reach it.
                临时绑定角色.二技能黑炎动画 = 特效动画;
    
                //设定限位
                特效单次限位(0);

                是否飞行物 = true;


            }
            else if (触发帧 == 1)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.1f, 50, 1, "二技能", "浮空", 4, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 15, "中心吸附", 0 * 攻击方向, 0.1f, 20f, 0.1f, 0, "打击", 1, 1, "暂无", 1, "闪黑", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.2f, 150, 1, "二技能", "击飞", 12, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "暂无", 2, 1, "斩击", 3, "暂无", "暂无");
                // Shakes on the heavier second hit only; frame 1's box just draws targets toward
                // the centre.
                战斗通用事件.Instance.屏幕抖动("", 2);

            }
            else if (触发帧 == 3)
            {

                // Frame 3 ends both explosion variants with a jump to stage 0.
                特效转阶段("", 0);


            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段爆炸")
        {
            if (触发帧 == 0)
            {
                特效单次限位(0);

                是否飞行物 = true;


            }
            else if (触发帧 == 1)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.1f, 50, 1, "二技能", "浮空", 4, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 2, 15, "暂无", 0 * 攻击方向, 0.1f, 20f, 0.1f, 0, "打击", 1, 0, "暂无", 1, "闪黑", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.2f, 300, 1, "二技能", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "暂无", 2, 1, "斩击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);

            }
            else if (触发帧 == 3)
            {

                特效转阶段("", 0);


            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能持续")
        {
            if (触发帧 == 0)
            {

                是否飞行物 = true;
                // Resets the count on each fresh pass through frame 0.
                循环次数 = 0;

                // "不跟随" boxes stay at the base position taken at spawn time, so the flame does not
                // drag them along.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2.5f), "黑炎", 绑定角色, this, new float[] { 0, 4 }, 0.2f, 50, 1, "二技能", "纯伤害", 9, "空中受击1", "纯伤害", 10, "空中受击1", "纯伤害", 10, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 3, "暂无", 1, "闪黑", "暂无");
            }
            else if (触发帧 == 1)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2.5f), "黑炎", 绑定角色, this, new float[] { 0, 4 }, 0.2f, 50, 1, "二技能", "纯伤害", 9, "空中受击1", "纯伤害", 10, "空中受击1", "纯伤害", 10, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 3, "暂无", 1, "闪黑", "暂无");
                循环次数 += 1;

            }
            else if (触发帧 == 2 && 循环次数 < 8)
            {
                // Loops back through stage 4 until eight frame-1 hits have been counted; after
                // that the clip plays on past frame 2.
                特效转阶段("", 4);


            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能刀光")
        {

            if (触发帧 == 1)
            {
                特效单次限位(0);

                // Two-hit slash: the first box starts 1.6 units behind the base and the second
                // sits 1.5 units ahead and is wider. The black-flame variant below uses larger
                // numbers and adds "水平吸附".
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12.5f, 2), "一技能", 绑定角色, this, new float[] { 0, 4.5f }, 0.2f, 250, 1, "一技能", "浮空", 2, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 6, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "一技能", 绑定角色, this, new float[] { 0, 5 }, 0.2f, 350, 1, "一技能", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 6, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.3f, 0, "单次", 1, 2, "斩击", 3, "暂无", "暂无");


            }

   

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能黑炎刀光")
        {

            if (触发帧 == 1)
            {
                特效单次限位(0);

                生成攻击框(new Vector2(特效底座.transform.position.x - 1.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12.5f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 4.5f }, 0.2f, 350, 1, "一技能", "浮空", 2, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 35, 6, "水平吸附", 4 * 攻击方向, 0.15f, 20f, 0.2f, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 5 }, 0.2f, 500, 1, "一技能", "击飞", 14.5f, "空中受击1", "击飞", 15.5f, "空中受击1", "击飞", 15.5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.35f, 0, "单次", 1, 2, "斩击", 3, "闪黑", "暂无");


            }
            

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "黑炎附着")
        {
            if (触发帧 == 0)
            {
                // Parenting to the character keeps the flame on the character as it moves.
                this.gameObject.transform.SetParent(绑定角色.transform);
                临时绑定角色 = (骨架佐)绑定角色;
            }
            else if (触发帧 == 1)
            {

                // Centres on the character's 底座位置 rather than on 特效底座, because this effect rides
                // on the character.
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(4, 2), "黑炎", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 50, 0, "普攻", "纯伤害", 9, "空中受击1", "纯伤害", 10, "空中受击1", "纯伤害", 10, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 0, "暂无", 1, "闪黑", "暂无");

                // Once the character's 黑炎强化计时 has run out, the attachment ends at the next frame-1
                // or frame-2 event, whichever comes first.
                if (临时绑定角色.黑炎强化计时 <= 0)
                {
                    对象池销毁();

                }
            }
            else if (触发帧 == 2)
            {
                if (临时绑定角色.黑炎强化计时 <= 0)
                {
                    对象池销毁();

                }
                特效转阶段("", 2);


            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {

            if (触发帧 == 1)
            {


                // Close-up aimed 9.5 units above the effect base.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 9.5f), 3, 2, 1.1f, 3);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(32, 6), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.2f, 500, 1, "奥义", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 0, 0.1f, 15, 0.1f, 0, "暂无", 2, 0, "打击", 4, "闪白", "暂无");


                // The flash spawns at the camera's position and follows the camera on the "滤镜层"
                // layer.
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义闪白", "跟随相机", this, "滤镜层");
   

            }
            else if (触发帧 == 3)
            {

              
                // The grab box is cast on frame 3, between the first blast and the hits on frames
                // 41 and 42.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义抓取", 绑定角色, this, new float[] {0,10}, 0.2f, 150, 2, "奥义", true, "骨架佐奥义抓取", "固定抓取", 3, "空中受击1", 1, "骨架佐奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 10, 20, 0, 0, "单次", 1, 0, "暂无", 2, "暂无", "暂无","暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+6), 15, 3, 1.2f, 8);

            }
        
            else if (触发帧 == 41)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 7), "奥义", 绑定角色, this, new float[] {0, 10}, 0.1f, 150, 1, "奥义", "击飞", 3, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 6, 10, "暂无", 0, 0.1f, 15, 0, 0, "单次", 1, 1, "斩击", 1, "暂无", "暂无");


            }
            else if (触发帧 == 42)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(38, 8), "奥义", 绑定角色, this, new float[] {0, 12}, 0.2f, 300, 1, "奥义", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0,"受击动作", "", "水平击退", 1, 1, 45, 5, "暂无", 0, 0.1f, 15, 0.2f, 0, "暂无", 2, 1, "打击", 4, "暂无", "暂无");

                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义闪白", "跟随相机", this, "滤镜层");
            }
            else if(触发帧 == 5)
            {

                // Frames are matched by value, not by order, so frame 5 is the event that releases
                // the character's animation stop.
                绑定角色.动画停止解除();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球")
        {

            if (触发帧 == 1)
            {
                临时绑定角色 = (骨架佐)绑定角色;
                // Reset so each ball can explode once.
                雷球爆炸 = false;
  
            }
            else if (触发帧 == 2) {

                // A detection-only box whose ninth argument is 0; its last argument "雷球检测" is the
                // tag that 命中回调 matches.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 3), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.7f, 0, 0, "普攻", "检测", 3.5f, "空中受击1", "检测", 5, "空中受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 0, 1, 10, 10, "暂无", 2 * 攻击方向, 0.1f, 20f, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "雷球检测");
                // Any positive value starts the movement in Update.
                雷球追踪计时 = 0.7f;
            }
            else if (触发帧 == 3) {
                // A ball within 0.1 units of the target counts as arrived; otherwise it jumps to
                // stage 4 and tests again on the next frame-3 event.
                if (Vector3.Distance(特效底座.transform.position,临时绑定角色.雷球追踪位置) > 0.1f)
                {
                    特效转阶段("", 4);

                }
                else
                {
                    雷球爆炸 = true;
                    特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 特效底座.transform.position, 10 * Time.deltaTime);
                    // Stage 8 is the same explosion target the hit callback uses.
                    特效转阶段("", 8);
                    // Stops Update from moving the ball.
                    雷球追踪计时 = 0;


                }
  

            }

            else if (触发帧 == 4)
            {

                // The explosion, which follows the base, with a sound and a screen shake.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 3.5f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 0, "普攻", "击飞", 12, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "暂无", 2, 1, "属性", 2, "闪蓝", "暂无");
                播放音效(0, 1);

                战斗通用事件.Instance.屏幕抖动("", 2);


            }

        }



    }

    /// <summary>
    /// Called when a box from this effect hits; only the "雷球检测" tag from the lightning ball is
    /// handled here.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {


        if (回调效果 == "雷球检测")
        {
            // Stops repeat hits, and an explosion already begun by arrival, from jumping to stage
            // 8 again.
            if (!雷球爆炸)
            {
                雷球爆炸 = true;
                雷球追踪计时 = 0;
                特效转阶段("", 8);
            }
            

        }

        
    }


}
