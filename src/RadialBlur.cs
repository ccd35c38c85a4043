/*
 * Holds three timed full-screen filter settings for the camera. Each setter starts a timer, and
 * Update counts each timer down on its own, switching that effect off when it reaches zero.
 */
using UnityEngine;

/// <summary>
/// 主镜头上的全屏滤镜：径向模糊（设置里关闭动态模糊时不生效）、反色、黑白化，各自持续给定时间
/// </summary>
public class RadialBlur : MonoBehaviour
{
    public float 模糊强度;
    public float 模糊计时;
    public bool 是否反色;
    public float 反色计时;
    public bool 是否黑白化;
    public float 黑白化计时;

    void Update()
    {
        if (模糊计时 > 0)
        {
            // Scaled delta time, so a zero time scale freezes every remaining timer.
            模糊计时 -= Time.deltaTime;
            if (模糊计时 <= 0)
            {
                模糊计时 = 0;
                模糊强度 = 0;
            }
        }
        if (反色计时 > 0)
        {
            反色计时 -= Time.deltaTime;
            if (反色计时 <= 0)
            {
                反色计时 = 0;
                是否反色 = false;
            }
        }
        if (黑白化计时 > 0)
        {
            黑白化计时 -= Time.deltaTime;
            if (黑白化计时 <= 0)
            {
                黑白化计时 = 0;
                是否黑白化 = false;
            }
        }
    }

    public void 径向模糊(float 强度, float 时间)
    {
        // With motion blur off in settings the call does nothing, and any blur already running
        // continues.
        if (全局管理脚本.Instance.是否动态模糊)
        {
            模糊强度 = 强度;
            模糊计时 = 时间;
        }
    }

    public void 反色(float 时间)
    {
        是否反色 = true;
        反色计时 = 时间;
    }

    public void 黑白化(float 时间)
    {
        是否黑白化 = true;
        黑白化计时 = 时间;
    }
}
