/*
 * Drives the main camera in LateUpdate from state kept on 战斗通用事件. During a close-up it moves
 * toward 特写位置 and zooms to 原始镜头大小 times 特写缩放比例, skipping normal follow. Otherwise it follows a 己方
 * main-controlled fighter's 底座位置 through a dead zone and eases the size back to 原始镜头大小.
 */
using UnityEngine;

/// <summary>
/// 主镜头的跟随：平时跟随己方主控角色，镜头特写时移向特写位置并缩放，结束后回到原始镜头大小
/// </summary>
public class 镜头跟随脚本 : MonoBehaviour
{
    public Transform 跟随目标;
    public float 镜头高度 = 4f;
    public float 水平跟随范围 = 2f;
    public float 竖直跟随范围 = 2f;
    public float 跟随速度 = 20f;
    public float 缩放速度 = 10f;

    private Camera 镜头;
    private float 初始镜头高度;
    private float 初始水平跟随范围;
    private float 初始竖直跟随范围;
    private float 初始镜头大小;

    void Start()
    {
        镜头 = GetComponent<Camera>();
        初始镜头高度 = 镜头高度;
        初始水平跟随范围 = 水平跟随范围;
        初始竖直跟随范围 = 竖直跟随范围;
        // Saved at Start so that 镜头设置恢复 can undo later changes to 原始镜头大小.
        初始镜头大小 = 战斗通用事件.Instance.原始镜头大小;
    }

    void LateUpdate()
    {
        战斗通用事件 战斗 = 战斗通用事件.Instance;
        if (战斗.是否镜头特写)
        {
            Vector2 特写位置 = 战斗.特写位置;
            if (战斗.是否特写限位)
            {
                特写位置.x = Mathf.Clamp(特写位置.x, 战斗.地图x轴边缘[0], 战斗.地图x轴边缘[1]);
            }
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(特写位置.x, 特写位置.y, transform.position.z), 战斗.特写移动速度 * Time.deltaTime);
            镜头缩放(战斗.原始镜头大小 * 战斗.特写缩放比例, 战斗.特写缩放速度);
            return;
        }
        // Searched only while no target is set; with several matches the last one found wins, and
        // it is kept afterward.
        if (跟随目标 == null)
        {
            foreach (Character 角色 in FindObjectsOfType<Character>())
            {
                if (角色.角色归属 == "己方" && 角色.是否主控)
                {
                    跟随目标 = 角色.底座位置;
                }
            }
        }
        if (跟随目标 != null)
        {
            //目标离开跟随范围时镜头才移动
            float x = transform.position.x;
            float y = transform.position.y;
            if (Mathf.Abs(跟随目标.position.x - x) > 水平跟随范围)
            {
                // Example: target x 5, camera x 1, range 2 gives x = 5 - 1 * 2 = 3, leaving the
                // target on the edge of the zone.
                x = 跟随目标.position.x - Mathf.Sign(跟随目标.position.x - x) * 水平跟随范围;
            }
            if (Mathf.Abs(跟随目标.position.y + 镜头高度 - y) > 竖直跟随范围)
            {
                y = 跟随目标.position.y + 镜头高度 - Mathf.Sign(跟随目标.position.y + 镜头高度 - y) * 竖直跟随范围;
            }
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(x, y, transform.position.z), 跟随速度 * Time.deltaTime);
        }
        镜头缩放(战斗.原始镜头大小, 缩放速度);
    }

    private void 镜头缩放(float 目标大小, float 速度)
    {
        // Each step is limited to 速度 per second, so the size approaches its target linearly
        // without overshooting.
        镜头.orthographicSize += Mathf.Clamp(目标大小 - 镜头.orthographicSize, -速度 * Time.deltaTime, 速度 * Time.deltaTime);
    }

    /// <summary>
    /// 重设镜头高度和跟随范围
    /// </summary>
    public void 重设镜头范围(float 镜头高度, float 水平跟随范围, float 竖直跟随范围)
    {
        this.镜头高度 = 镜头高度;
        this.水平跟随范围 = 水平跟随范围;
        this.竖直跟随范围 = 竖直跟随范围;
    }

    /// <summary>
    /// 恢复开场时的镜头高度、跟随范围和原始镜头大小
    /// </summary>
    public void 镜头设置恢复()
    {
        镜头高度 = 初始镜头高度;
        水平跟随范围 = 初始水平跟随范围;
        竖直跟随范围 = 初始竖直跟随范围;
        战斗通用事件.Instance.原始镜头大小 = 初始镜头大小;
    }
}
