/*
 * Every frame, calls 绑定特效.对象池销毁() whenever 绑定特效.绑定角色 has 是否霸体 false.
 */
using UnityEngine;

/// <summary>
/// 挂在霸体特效上：绑定角色的霸体结束时把特效放回对象池
/// </summary>
public class 霸体特效销毁脚本 : MonoBehaviour
{
    public 纯特效脚本 绑定特效;

    private void Update()
    {
        if (绑定特效.绑定角色.是否霸体 == false)
        {
            绑定特效.对象池销毁();
        }
    }
}
