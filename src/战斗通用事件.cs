using System.Collections;
using UnityEngine;
using TMPro;

/// <summary>
/// 战斗场景的通用服务：攻击框、抓取框、墙体框、纯特效和跳字的生成，屏幕抖动与镜头特写，
/// 战斗时停与时缓的计时，以及地图边缘。
/// </summary>
public class 战斗通用事件 : SingletonBase<战斗通用事件>
{
    [Header("战斗状态")]
    public bool 是否战斗状态;
    public bool 战斗时停;
    public float 时停计时;
    public bool 时间缓速;
    public float 时缓尺度 = 1f;
    public float 时缓计时;

    [Header("地图边缘")]
    //0为最小值，1为最大值
    public float[] 地图x轴边缘 = new float[2] { -30f, 30f };
    public float[] 地图y轴边缘 = new float[2] { -6f, 0f };

    [Header("镜头")]
    public float 原始镜头大小 = 8f;
    public bool 是否镜头特写;
    public bool 是否特写限位;
    public Vector2 特写位置;
    public float 特写移动速度;
    public float 特写计时;
    public float 特写缩放比例 = 1f;
    public float 特写缩放速度;

    [Header("预制体")]
    public GameObject 攻击框预制体;
    public GameObject 抓取框预制体;
    public GameObject 墙体框预制体;
    public GameObject 命中特效预制体;
    public GameObject 伤害跳字预制体;
    public GameObject 恢复跳字预制体;

    void Update()
    {
        //全局时停计时，时停期间技能冷却和替身无敌不计时
        if (战斗时停 && 时停计时 > 0)
        {
            时停计时 -= Time.deltaTime;
            if (时停计时 <= 0)
            {
                时停计时 = 0;
                战斗时停 = false;
            }
        }
        //时缓计时按缩放后的时间走完，结束后恢复正常速度
        if (时间缓速)
        {
            时缓计时 -= Time.deltaTime;
            if (时缓计时 <= 0)
            {
                时缓计时 = 0;
                时间缓速 = false;
                时缓尺度 = 1f;
                Time.timeScale = 1f;
            }
        }
        if (是否镜头特写)
        {
            特写计时 -= Time.deltaTime;
            if (特写计时 <= 0)
            {
                镜头恢复();
            }
        }
    }

    //以下为战斗流程相关
    /// <summary>
    /// 刷新双方状态UI
    /// </summary>
    public void 显示UI更新()
    {
        显示UI脚本.Instance.状态UI更新();
    }

    /// <summary>
    /// 浮空保护等级的UI显示
    /// </summary>
    public void 保护值UI更新(string 归属, int 保护等级)
    {
        // 战斗流程见下一议题
    }

    /// <summary>
    /// 角色死亡后的结算
    /// </summary>
    public void 角色死亡结算(Character 死亡角色)
    {
        // 战斗流程见下一议题
    }

    //以下为镜头效果
    /// <summary>
    /// 屏幕抖动，暂无为不抖动，两次为连抖两次，抖动参数为幅度
    /// </summary>
    public void 屏幕抖动(string 抖动类型, int 抖动参数)
    {
        if (抖动类型 == "暂无" || 全局管理脚本.Instance.是否屏幕抖动 == false)
        {
            return;
        }
        StartCoroutine(抖动协程(0.2f * 抖动参数, 抖动类型 == "两次" ? 2 : 1));
    }

    public void 屏幕抖动()
    {
        屏幕抖动("", 1);
    }

    IEnumerator 抖动协程(float 幅度, int 次数)
    {
        for (int i = 0; i < 次数; i++)
        {
            yield return new WaitForSecondsRealtime(0.0167f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 幅度, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.035f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 幅度, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.035f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 幅度 * 0.5f, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.03f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 幅度 * 0.5f, Camera.main.transform.position.z);
        }
    }

    /// <summary>
    /// 镜头特写，镜头位置不超出地图水平边缘，持续时间结束后恢复
    /// </summary>
    /// <param name="特写位置"></param>
    /// <param name="移动速度"></param>
    /// <param name="持续时间"></param>
    /// <param name="缩放比例">相对原始镜头大小</param>
    /// <param name="缩放速度"></param>
    public void 镜头特写(Vector2 特写位置, float 移动速度, float 持续时间, float 缩放比例, float 缩放速度)
    {
        镜头特写不限位(特写位置, 移动速度, 持续时间, 缩放比例, 缩放速度);
        是否特写限位 = true;
    }

    /// <summary>
    /// 镜头特写，镜头位置可以超出地图边缘
    /// </summary>
    public void 镜头特写不限位(Vector2 特写位置, float 移动速度, float 持续时间, float 缩放比例, float 缩放速度)
    {
        是否镜头特写 = true;
        是否特写限位 = false;
        this.特写位置 = 特写位置;
        特写移动速度 = 移动速度;
        特写计时 = 持续时间;
        特写缩放比例 = 缩放比例;
        特写缩放速度 = 缩放速度;
    }

    /// <summary>
    /// 结束镜头特写，镜头回到跟随
    /// </summary>
    public void 镜头恢复()
    {
        是否镜头特写 = false;
        特写计时 = 0;
    }

    //以下为生成函数
    /// <summary>
    /// 攻击框生成，跟随底座时挂在绑定角色的底座下，攻击框大小为缩放
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        GameObject 攻击框对象 = 生成框体(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        攻击框对象.GetComponent<攻击框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 攻击框对象;
    }

    /// <summary>
    /// 特效的攻击框生成，跟随底座时挂在绑定特效的特效底座下
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        GameObject 攻击框对象 = 生成框体(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定特效.特效底座.transform);
        攻击框对象.GetComponent<攻击框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 攻击框对象;
    }

    /// <summary>
    /// 抓取框生成
    /// </summary>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        GameObject 抓取框对象 = 生成框体(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        抓取框对象.GetComponent<抓取框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
        return 抓取框对象;
    }

    /// <summary>
    /// 特效的抓取框生成
    /// </summary>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        GameObject 抓取框对象 = 生成框体(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定特效.特效底座.transform);
        抓取框对象.GetComponent<抓取框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
        return 抓取框对象;
    }

    /// <summary>
    /// 墙体框生成，反弹墙会击飞浮空和躺地的敌人
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        GameObject 墙体框对象 = 生成框体(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        墙体框对象.GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 对空范围, 持续时间, 攻击伤害, 攻击强度, 击飞力度, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 抖动类型, 抖动参数);
    }

    /// <summary>
    /// 墙体框生成，带墙体归属，阻挡墙会挡住敌方角色和飞行物
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, string 墙体归属, float[] 对空范围, float 持续时间)
    {
        GameObject 墙体框对象 = 生成框体(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        墙体框对象.GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 墙体归属, 对空范围, 持续时间);
    }

    /// <summary>
    /// 实例化框体，大小即缩放，跟随底座时挂到给定底座下
    /// </summary>
    private GameObject 生成框体(GameObject 预制体, Vector2 生成位置, string 跟随类型, Vector2 大小, Transform 底座)
    {
        GameObject 框体 = Instantiate(预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        框体.transform.localScale = new Vector3(大小.x, 大小.y, 1);
        if (跟随类型 == "跟随底座")
        {
            框体.transform.SetParent(底座);
        }
        return 框体;
    }

    /// <summary>
    /// 纯特效生成，从对象池取出，跟随类型：跟随相机，跟随角色，跟随底座，其余不跟随；图层为贴图的排序层
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层)
    {
        GameObject 效果 = ObjectPool.Instance.GetObject(特效);
        效果.GetComponent<纯特效脚本>().初始化(绑定角色, 效果);
        效果.transform.position = new Vector3(生成位置.x, 生成位置.y, 0);
        效果.transform.localScale = new Vector3(效果.transform.localScale.x * 生成大小.x, 效果.transform.localScale.y * 生成大小.y, 1);
        if (水平方向 == -1)
        {
            效果.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (水平方向 == 1)
        {
            效果.transform.rotation = new Quaternion(0, 0, 0, 0);
        }
        if (跟随类型 == "跟随相机")
        {
            效果.transform.SetParent(Camera.main.transform);
        }
        else if (跟随类型 == "跟随角色")
        {
            效果.transform.SetParent(绑定角色.transform);
        }
        else if (跟随类型 == "跟随底座")
        {
            效果.transform.SetParent(绑定角色.底座位置);
        }
        foreach (SpriteRenderer 贴图 in 效果.GetComponentsInChildren<SpriteRenderer>())
        {
            贴图.sortingLayerName = 图层;
        }
        效果.GetComponent<Animator>().Play(动画);
        return 效果;
    }

    /// <summary>
    /// 纯特效生成，消失时间后放回对象池
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层, float 消失时间)
    {
        GameObject 效果 = 生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色, 图层);
        效果.GetComponent<纯特效脚本>().定时销毁(消失时间);
        return 效果;
    }

    /// <summary>
    /// 伤害跳字，暴击时放大
    /// </summary>
    public void 生成伤害跳字(int 伤害值, Vector2 生成位置, string 归属, bool 是否暴击)
    {
        GameObject 跳字 = Instantiate(伤害跳字预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        跳字.GetComponentInChildren<TMP_Text>().text = 伤害值.ToString();
        if (是否暴击)
        {
            跳字.transform.localScale = 跳字.transform.localScale * 1.5f;
        }
        Destroy(跳字, 1f);
    }

    /// <summary>
    /// 恢复跳字
    /// </summary>
    public void 生成恢复跳字(int 恢复值, Vector2 生成位置)
    {
        GameObject 跳字 = Instantiate(恢复跳字预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        跳字.GetComponentInChildren<TMP_Text>().text = "+" + 恢复值.ToString();
        Destroy(跳字, 1f);
    }
}
