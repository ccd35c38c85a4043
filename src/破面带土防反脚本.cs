/*
 * Calls 绑定破面带土.触发完美防反 when another side's Attack enters while 完美防反触发计时 is positive and unflagged.
 */
using UnityEngine;
public class 破面带土防反脚本 : MonoBehaviour
{
    public 破面带土 绑定破面带土;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(绑定破面带土.完美防反触发计时 > 0 && !绑定破面带土.二技能是否触发完美防反 && other.GetComponentInChildren<Attack>() != null && 绑定破面带土.角色归属 != other.GetComponentInChildren<Attack>().归属)
        {
            绑定破面带土.触发完美防反();
        }
    }
}
