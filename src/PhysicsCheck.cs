/*
 * Each frame it tests a circle at this object's position plus 底座偏差 against 地面检测层 and stores
 * whether anything overlaps; the editor draws the same circle.
 */
using UnityEngine;

public class PhysicsCheck : MonoBehaviour
{
    public bool 是否落地; // 保存是否落地结果
    public float 落地检测半径; // 检测范围
    public LayerMask 地面检测层; // 要检测是否落地的层
    public Vector2 底座偏差; // 检测器位置与检测位置之间的偏差

    void Start()
    {

    }

    void Update()
    {
        Check();
    }

    public void Check()
    {
        是否落地 = Physics2D.OverlapCircle((Vector2)transform.position + 底座偏差, 落地检测半径, 地面检测层);
    }

    void OnDrawGizmosSelected() // 绘制落地范围检测器
    {
        Gizmos.DrawWireSphere((Vector2)transform.position + 底座偏差, 落地检测半径);
    }

}
