/*
 * Controls the lifetime of a sprite effect object. It can fade out and destroy itself, or go back
 * to a pool, either at once or after a delay, restoring its recorded scale first. 初始化 clears the
 * timed-destroy flag and stores the scale and bound character on the given object's component.
 * Update runs the fade only after 渐隐销毁 sets the flag.
 */
using System.Collections;
using UnityEngine;
public class 纯特效脚本 : MonoBehaviour
{
    public string 特殊功能;
    public int 特殊序号;

    public float 持续时间;
    public float 消失时间;
    public float 飞行时间;

    public bool 是否触发;
    public bool 是否定时销毁;

    public float 渐隐持续时间 = 0.1f;
    public float 渐隐消失时间 = 0.3f;

    private Color 颜色;
    private SpriteRenderer 贴图;

    public Character 绑定角色;

    [SerializeField]
    private bool 是否渐隐;

    public float 总渐隐时间;
    public Vector2 原始大小;
    private void Awake()
    {
        this.贴图 = base.GetComponentInChildren<SpriteRenderer>();
    }

    private void Start()
    {
        this.颜色 = this.贴图.color;
        // Keeps the starting fade length so alpha can be computed as a fraction of it.
        this.总渐隐时间 = this.渐隐消失时间;
    }

    protected virtual void Update()
    {
        if (this.是否渐隐)
        {
            // The sprite first holds at full opacity for 渐隐持续时间 seconds, then fades.
            if (渐隐持续时间 > 0f)
            {
                渐隐持续时间 -= Time.deltaTime;
                return;
            }
            if (渐隐消失时间 > 0f)
            {
                渐隐消失时间 -= Time.deltaTime;
                // Alpha falls linearly toward zero: with 0.3 total and 0.15 left, alpha is 0.5.
                this.颜色.a = 渐隐消失时间 / 总渐隐时间;
                this.贴图.color = this.颜色;
                return;
            }
            Destroy(base.gameObject);
        }
    }

    public void 初始化(Character 绑定角色, GameObject 特效实体)
    {
        是否定时销毁 = false;
        特效实体.GetComponent<纯特效脚本>().原始大小 = 特效实体.transform.localScale;
        特效实体.GetComponent<纯特效脚本>().绑定角色 = 绑定角色;
    }
    public void 渐隐销毁()
    {
        是否渐隐 = true;
    }

    public void 对象池销毁()
    {
        this.transform.localScale = new Vector3(this.原始大小.x, this.原始大小.y, 1);
        // The pool parent is found by name, so "Spark(Clone)" goes under "SparkPool".
        gameObject.transform.parent = GameObject.Find(this.gameObject.name.Replace("(Clone)", string.Empty) + "Pool").transform;
        ObjectPool.Instance.PushObject(this.gameObject);
    }

    public void 定时销毁(float time)
    {
        // The coroutine starts only while 是否定时销毁 is false.
        if (!是否定时销毁)
        {
            StartCoroutine(定时销毁协程(time));
        }
    }

    IEnumerator 定时销毁协程(float time)
    {
        yield return new WaitForSeconds(time);
        this.transform.localScale = new Vector3(this.原始大小.x,this.原始大小.y,1);
        gameObject.transform.parent = GameObject.Find(this.gameObject.name.Replace("(Clone)", string.Empty) + "Pool").transform;
        ObjectPool.Instance.PushObject(this.gameObject);
    }

    public void 特效转阶段(string 动画, int 动画帧)
    {
        Animator 特效动画 = GetComponent<Animator>();
        foreach (AnimationClip 动画片段 in 特效动画.runtimeAnimatorController.animationClips)
        {
            if (动画片段.name == 动画)
            {
                // Converts a frame to normalized time: frame 6 of a 12 fps, 1-second clip gives
                // 6/12/1 = 0.5.
                float normalTime = 动画帧 / 动画片段.frameRate / 动画片段.length;
                 特效动画.Play(动画, 0, normalTime);
                return;
            }
        }
    }
}
