/*
 * Calls the bound 赤瞳's 触发完美闪避 when an opposing Attack enters this trigger during its dodge window
 * and no dodge is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;


public class 赤瞳完美闪避脚本 : MonoBehaviour
{
    public 赤瞳 绑定赤瞳;

    private void OnTriggerEnter2D(Collider2D other)
    {
        // 扫码空间计时 must be zero or less; an equal 归属 means friendly attacks never trigger the dodge.
        if (绑定赤瞳.完美闪避触发计时 > 0 && 绑定赤瞳.是否完美闪避 == false && 绑定赤瞳.扫码空间计时 <= 0 && other.GetComponentInChildren<Attack>() != null && 绑定赤瞳.角色归属 != other.GetComponentInChildren<Attack>().归属)
        {
            绑定赤瞳.触发完美闪避();
        }
    }
}
