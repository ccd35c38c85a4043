/*
 * Drives the hit boxes, grab boxes, spawned effects, sounds and camera calls for one effect
 * object, keyed by the clip playing on its animator's base layer and by the integer each animation
 * event passes to B动画事件. Several clips read the owning character, cast to 死二, and its 普攻标记敌方
 * field; when it is set, the effect moves next to that enemy instead of sliding forward. The three
 * bool fields carry state between events of one clip and the hit or grab callbacks that the boxes
 * raise later. Each clip resets its own flags at event 1, so events must fire in their authored
 * order for the flags and the cast reference to be valid.
 */
using UnityEngine;
/// <summary>
/// Only overrides the animation-event handler and the two callbacks; movement, box creation and
/// effect spawning come from 攻击特效脚本.
/// </summary>
public class 死二特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Reset at event 1 of 普攻苦无 and set by the first "普攻标记" hit, so each throw forwards at most one
    /// mark to the owner even though both of its hit boxes carry that callback.
    /// </summary>
    public bool 普攻是否标记;
    /// <summary>
    /// Cleared at event 1 of 组合技 and set by 抓取回调 when a grab box with the "二技能抓取命中检测" callback
    /// connects; event 23 reads it to decide whether the combo stage changes.
    /// </summary>
    public bool 二技能抓取命中;
    /// <summary>
    /// Reset to false at the start of each 一技能 segment, and nothing in this class sets it to true.
    /// Event 4 of 一技能1段 reads it, so any change must come from outside before that event.
    /// </summary>
    public bool 分身是否长按;
    /// <summary>
    /// Public flag that this class only writes. It is false at the start of 组合技 and becomes true
    /// either at event 23 after a missed grab or at event 42 after the final hit.
    /// </summary>
    public bool 分身可换位;
    /// <summary>
    /// Filled by casting 绑定角色 at event 1 of the clips that need it; the later events of the same
    /// clip dereference it without a null check.
    /// </summary>
    死二 绑定死二;
    /// <summary>
    /// Each call re-reads the name of the first clip on layer 0 and then matches 触发帧 exactly, so
    /// the numbers work as event ids rather than frame counts (11 is handled between 1 and 2, for
    /// example). An event number that no branch lists does nothing. If the layer has no clip info,
    /// the index [0] throws.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻苦无")
        {
            if (触发帧 == 1)
            {
                // Clearing the flag here, before either hit box exists, is what limits the mark
                // forwarding to one per throw.
                普攻是否标记 = false;
                水平移动(13, 60);
                是否飞行物 = true;
                // The box centre sits 2 units behind the base along 攻击方向; with the base at x=10
                // and 攻击方向 = -1, the centre is at x=12. "跟随底座" keeps the box attached as 水平移动
                // carries the base.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 5 }, 0.2f, 80, 0, "普攻", "击飞", 4, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                    0, 1, 28, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "斩击", 3, "暂无", "普攻标记");
            }
            else if (触发帧 == 2)
            {
                // The second box is wider (12 vs 6) and offset 5 back, and it also carries "普攻标记",
                // but 普攻是否标记 blocks a second forward once the first box has hit.
                生成攻击框(new Vector2(特效底座.transform.position.x - 5 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 0, "普攻", "击飞", 6, "空中受击1", "僵直", 0.66f, "地面受击1", "暂无", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                    0, 1, 18, 8, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "斩击", 3, "暂无", "普攻标记");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能地面水")
        {
            if (触发帧 == 1)
            {
                // The only action for this clip; it is the clip name passed when 组合技 event 3
                // spawns 技能预制体[0].
                特效单次限位(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能1段")
        {
            if (触发帧 == 1)
            {
                // The explicit cast throws if the owner is not a 死二. This must run before event
                // 11, which uses the reference.
                绑定死二 = (死二)绑定角色;
                分身是否长按 = false;
                特效单次限位(0);
                播放音效(0);
            }
            else if (触发帧 == 11)
            {
                // With a marked enemy, the effect copies that enemy's facing and is placed 3 units
                // back along the new direction. Example: enemy at x=20 with 攻击方向.x = -1 gives 攻击方向
                // = -1 and a base x of 20 - 3 * -1 = 23. If the enemy's x is neither 1 nor -1, the
                // facing keeps its old value but the move still happens.
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    // z is forced to 0 and y is taken from the enemy's base, so the teleport also
                    // snaps the effect vertically.
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3 * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y, 0);
                    特效单次限位(0);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "飞雷神闪光", "不跟随", this, "顶特效层");
                }
                else
                {
                    // Without a mark, segment 1 uses 水平瞬移 where segments 2 and 3 use 水平移动 (7, 75)
                    // and (8, 75).
                    水平瞬移(6);
                    特效单次限位(0);
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位(0);
                水平移动(7, 45);
            }
            else if (触发帧 == 3)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(21, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 300, 1, "一技能", "击飞", 8, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.4f, "地面受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 6, "水平吸附", 6 * 攻击方向, 0.15f, 30, 0.2f, 0, "单次",
                    2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                // 分身是否长按 was reset at event 1, so this takes the 特效转阶段 path only if outside code
                // set it during the clip. Otherwise the clip ends with a smoke effect at the base
                // raised 2 units.
                if (分身是否长按 == true)
                {
                    特效转阶段("", 0);
                }
                else
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1.5f, 1.5f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能2段")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                分身是否长按 = false;
                // Chooses sound 1 when the helper returns 0 and sound 2 for any other result;
                // segment 3 does the same with sounds 3 and 4.
                if (MyTools.生成随机数(0, 1) == 0) { 播放音效(1); }
                else { 播放音效(2); }
            }
            else if (触发帧 == 11)
            {
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3 * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y, 0);
                    特效单次限位(0);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "飞雷神闪光", "不跟随", this, "顶特效层");
                }
                else
                {
                    特效单次限位(0);
                    水平移动(7, 75);
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位(0);
                水平移动(7, 45);
            }
            else if (触发帧 == 3)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "一技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.25f, 300, 1, "一技能", "击飞", 10, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 18, 6, "暂无", 0, 0, 0, 0.2f, 0, "单次",
                    2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1.5f, 1.5f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能2段长按")
        {
            if (触发帧 == 1)
            {
                // 特效限位 stays false between events 1 and 3, covering the direction check and the
                // move at event 2, and is set back to true just before the hit box is created.
                特效限位 = false;
                if (MyTools.生成随机数(0, 1) == 0) { 播放音效(1); }
                else { 播放音效(2); }
            }
            else if (触发帧 == 2)
            {
                // Turns the effect round when it is within 0.5 of the map edge it faces. With
                // 地图x轴边缘[1] = 30 and x = 29.7 while facing 1, 29.7 > 29.5 flips it to -1 before
                // the 8-unit move. Only one of the two tests can apply in a given call.
                if (攻击方向 == 1 && 特效底座.transform.position.x > 战斗通用事件.Instance.地图x轴边缘[1] - 0.5f) { 攻击方向 = -1; 特效底座.transform.rotation = new Quaternion(0, 180, 0, 0); }
                else if (攻击方向 == -1 && 特效底座.transform.position.x < 战斗通用事件.Instance.地图x轴边缘[0] + 0.5f) { 攻击方向 = 1; 特效底座.transform.rotation = new Quaternion(0, 0, 0, 0); }
                水平移动(8, 45);
            }
            else if (触发帧 == 3)
            {
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.25f, 300, 1, "一技能", "击飞", 9, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 18, 6, "水平吸附", 7 * 攻击方向, 0.2f, 30, 0.2f, 0, "单次",
                    2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                // The held variant of segment 2 always changes stage here, while the tap variant
                // ends on a smoke effect.
                特效转阶段("", 0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能3段")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                分身是否长按 = false;
                if (MyTools.生成随机数(0, 1) == 0) { 播放音效(3); }
                else { 播放音效(4); }
            }
            else if (触发帧 == 11)
            {
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    特效单次限位(0);
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3 * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y, 0);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "飞雷神闪光", "不跟随", this, "顶特效层");
                }
                else
                {
                    特效单次限位(0);
                    水平移动(8, 75);
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位(0);
                水平移动(7, 45);
            }
            else if (触发帧 == 3)
            {
                特效单次限位(0);
                // Compared with segment 2, the first reaction is "浮空" 3 instead of "击飞" 10, and
                // the pull value is 4 * 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.25f, 300, 1, "一技能", "浮空", 3, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 16, 6, "水平吸附", 4 * 攻击方向, 0.2f, 30, 0.2f, 0, "单次",
                    2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                // The effect spawns 6 units behind the base and is given the clip name "剑气特效",
                // which is the clip handled by the branch below that fires three hit boxes.
                绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "剑气特效", 绑定角色, 归属, "暂无", 0);
            }
            else if (触发帧 == 5)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1.5f, 1.5f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能3段长按")
        {
            if (触发帧 == 1)
            {
                特效限位 = false;
                播放音效(5);
            }
            else if (触发帧 == 2)
            {
                if (攻击方向 == 1 && 特效底座.transform.position.x > 战斗通用事件.Instance.地图x轴边缘[1] - 0.5f) { 攻击方向 = -1; 特效底座.transform.rotation = new Quaternion(0, 180, 0, 0); }
                else if (攻击方向 == -1 && 特效底座.transform.position.x < 战斗通用事件.Instance.地图x轴边缘[0] + 0.5f) { 攻击方向 = 1; 特效底座.transform.rotation = new Quaternion(0, 0, 0, 0); }
                水平移动(8, 45);
            }
            else if (触发帧 == 3)
            {
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "一技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.25f, 300, 1, "一技能", "浮空", 3, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 16, 6, "水平吸附", 4 * 攻击方向, 0.2f, 30, 0.2f, 0, "单次",
                    2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "剑气特效", 绑定角色, 归属, "暂无", 0);
            }
            else if (触发帧 == 5)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1.5f, 1.5f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "剑气特效")
        {
            if (触发帧 == 1)
            {
                // All three blade hits are centred on the base (offset 0). The last of them, at
                // event 3, is narrower (15) and uses "两次" where the first two use "单次".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 80, 1, "一技能", "浮空", 2.5f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                    1, 1, 10, 16, "水平吸附", 0f * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 80, 1, "一技能", "击飞", 6, "空中受击1", "僵直", 1.3f, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                    1, 1, 10, 16, "水平吸附", 0f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次", 2, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 100, 1, "一技能", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                    1, 1, 10, 16, "水平吸附", 0f * 攻击方向, 0.1f, 15, 0.15f, 0, "两次", 2, 1, "暂无", 3, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻分身")
        {
            if (触发帧 == 1)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 6), new Vector2(1.2f, 1.2f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 11)
            {
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 11 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "水滩", "不跟随", this, "底特效层");
            }
            // This starts a new if chain rather than an else-if, but event values 1, 11, 2 and 3
            // are distinct, so at most one branch runs per call.
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Unlike the thrown-kunai boxes, this box is "不跟随" and sits 7 units ahead, so it
                // stays where it spawned while event 3 moves the base backward by a negative
                // distance.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15, 2), "普攻", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 0, "普攻", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 10, "空中受击1", "", "水平击退",
                    0, -1, 5, 10, "暂无", 0f, 0.1f, 15, 0.2f, 0, "单次", 2, 1, "属性", 3, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                水平移动(3, -15);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技")
        {
            if (触发帧 == 1)
            {
                // Resets the grab result and the swap flag for this run of 组合技; 绑定死二 must be set
                // here before event 2 reads the mark.
                绑定死二 = (死二)绑定角色; 二技能抓取命中 = false; 分身可换位 = false;
            }
            else if (触发帧 == 2)
            {
                特效单次限位(0);
                // The marked path teleports behind the enemy as in 一技能 and then moves only 6 units
                // (70); the unmarked path moves 13 (80). The grab boxes differ in one value, 25 vs
                // 45.
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3 * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y, 0);
                    特效单次限位(0);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "飞雷神闪光", "不跟随", this, "顶特效层");
                    水平移动(6, 70);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.15f, 100, 2, "二技能", true, "死二二技能抓取", "固定抓取",
                    0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 25, 5, 0, 0, "暂无", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
                }
                else
                {
                    水平移动(13, 80);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.15f, 100, 2, "二技能", true, "死二二技能抓取", "固定抓取",
                    0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 45, 5, 0, 0, "暂无", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");

                }
            }
            else if (触发帧 == 22)
            {
                特效单次限位(0);
                // A second grab box, 3 units behind, with the same "二技能抓取命中检测" callback. Either
                // grab connecting sets 二技能抓取命中 before event 23 checks it.
                生成抓取框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "二技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.1f, 200, 2, "二技能", true, "死二二技能抓取", "固定抓取",
                0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 5, "停止", 2, 1, 45, 5, 0, 0, "单次", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 23)
            {
                // On a miss, the stage changes with the value 62 and 分身可换位 is set. On a hit,
                // nothing happens here and the clip plays on to events 3, 31, 41 and 42.
                if (二技能抓取命中 == false)
                {
                    特效转阶段("", 62);
                    分身可换位 = true;
                }
            }
            else if (触发帧 == 3)
            {
                播放音效(6);
                特效单次限位(0);
                生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 6 }, 0.15f, 50, 2, "二技能", false, "死二二技能抓取", "固定抓取",
                0, "地面受击2", 3.5f, "死二二技能抓取", 攻击方向 * 3.5f, "停止", 2, 1, 10, 20, 0, 0, "单次", 1, 2, "暂无", 3, "暂无", "暂无", "暂无");
                // Spawns the 技能预制体[0] effect 5.5 units ahead under the clip name "二技能地面水", the
                // clip handled by the branch at the top of the method.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "二技能地面水", 绑定角色, 归属, "暂无", 0);
            }
            else if (触发帧 == 31)
            {
                水平移动(2, 30);
            }
            else if (触发帧 == 41)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 5 }, 0.15f, 100, 1, "二技能", "浮空", 2, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 14, "空中受击1", "", "水平击退",
                2, 1, 5, 16, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "属性", 3, "暂无", "暂无");
            }
            else if (触发帧 == 42)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "二技能", 绑定角色, this, new float[] { 0, 7f }, 0.15f, 150, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "死二二技能抓取", "水平击退",
                2, 1, 10, 16, "暂无", 0, 0, 0, 0.25f, 0, "定格", 1, 0, "属性", 3, "暂无", "暂无");
                // The swap flag is also raised after the final hit of a grab that connected, so
                // both the miss and the hit paths end with it set.
                分身可换位 = true;
            }
            else if (触发帧 == 43)
            {
                // Writes the owner's 二技能2段可接计时 twice, 2.5 at event 43 and 2 at event 44, so
                // whichever event fires last decides the value.
                绑定死二.二技能2段可接计时 = 2.5f;
            }
            else if (触发帧 == 44)
            {
                绑定死二.二技能2段可接计时 = 2f;
            }
            else if (触发帧 == 5)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1.5f, 1.5f), 攻击方向, "分身烟雾", "不跟随", this, "顶特效层");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 11)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(45, 6), "奥义", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 150, 2, "奥义", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     2, 1, 20, 5, "水平吸附", 11.5f * 攻击方向, 0.2f, 35, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
                // Camera close-ups in this clip use 镜头特写不限位 at events 11, 31, 32 and 5. Event 7
                // calls 镜头恢复, so cutting the clip short would leave the camera in its last
                // close-up.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y + 5), 20, 5, 1.25f, 20);
            }
            else if (触发帧 == 12)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(43, 6), "奥义", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 100, 2, "奥义", "浮空", 3, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     2, 1, 20, 5, "中心吸附", 5 * 攻击方向, 0.2f, 20, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(43, 6), "奥义", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 100, 2, "奥义", "僵直", 3, "下落", "僵直", 3, "下落", "僵直", 3, "下落", "暂无", 0, "受击动作", "", "水平击退",
                     2, 1, 10, 5, "中心吸附", 5 * 攻击方向, 0.2f, 20, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // Grab box 14 units ahead, 35 by 5, using "两次"; event 5 repeats a similar grab
                // with "单次" and different hold values.
                生成抓取框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 5), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.15f, 150, 2, "奥义", true, "死二奥义抓取", "固定抓取",
                8f, "下落", 4f, "死二奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5, 5, 0, 0, "两次", 2, 1, "打击", 3, "暂无", "闪白", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y + 12), 60, 3, 2.25f, 20);
            }
            else if (触发帧 == 32)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y + 12), 1, 5, 1.25f, 15);
            }
            else if (触发帧 == 41)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 6), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.15f, 150, 1, "奥义", "浮空", 8, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 6, "空中受击1", "死二奥义抓取", "暂无",
                     0, 1, 5, 15, "水平吸附", 0 * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 42)
            {
                // 时停 is called on the owner between the hit at event 41 and the hit at event 43.
                绑定角色.时停(1.2f);
            }
            else if (触发帧 == 43)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 6), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.15f, 80, 1, "奥义", "浮空", 8, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     0, 1, 5, 15, "暂无", 0 * 攻击方向, 0.1f, 20, 0.1f, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 5), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 150, 2, "奥义", true,
                "死二奥义抓取", "固定抓取", 2f, "空中受击1", 1f, "死二奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5, 5, 0, 0, "单次", 2, 1, "打击", 3, "暂无", "闪白", "暂无");
                // GetComponent returns null when the main camera has no RadialBlur, and the call
                // would then throw.
                Camera.main.GetComponent<RadialBlur>().径向模糊(4, 3f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y + 7), 60, 5, 1.875f, 20);
            }
            else if (触发帧 == 61)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(40, 6), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.15f, 120, 1, "奥义", "击飞", 3, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     0, 1, 5, 15, "暂无", 0 * 攻击方向, 0.1f, 20, 0.1f, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 62)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(45, 7), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 180, 1, "奥义", "击飞", 12, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     0, 1, 10, 15, "暂无", 0 * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 7)
            {
                // Releases the owner's animation stop and restores the camera, ending the effects
                // started by the earlier 奥义 events.
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }
    /// <summary>
    /// Ignores every callback value except "普攻标记", and forwards that one to the owner only the
    /// first time per throw. The original 特效绑定角色 argument is replaced by 绑定角色 when forwarding.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻标记")
        {
            if (普攻是否标记 == false)
            {
                普攻是否标记 = true;
                绑定角色.命中回调(回调效果, 绑定角色, 命中目标);
            }
        }
    }
    /// <summary>
    /// Only records that a grab with the "二技能抓取命中检测" callback hit; the target and other callback
    /// values are ignored. The flag is read later, at 组合技 event 23.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能抓取命中检测")
        {
            if (二技能抓取命中 == false)
            {
                二技能抓取命中 = true;
            }
        }
    }
}
