using UnityEngine;

/// <summary>
/// Training dummy: Awake fetches its body as every fighter's does (hits, freezes and the base
/// LateUpdate use it); the empty overrides replace the rest of the lifecycle and every action, so
/// it never moves or attacks.
/// </summary>
public class 假人脚本 : Character
{
    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {

    }

    protected override void Update()
    {

    }

    /// <summary>
    /// Fixed at 3, which the 困难 AI treats as a level it cannot beat unless its own is also 3.
    /// </summary>
    protected override void 霸体更新()
    {
        霸体等级 = 3;
    }

    public override void A动画事件(int 触发帧)
    {

    }

    public override void 使用普攻()
    {

    }

    public override void 使用一技能()
    {

    }

    public override void 使用二技能()
    {

    }

    public override void 使用秘卷()
    {

    }

    public override void 使用通灵()
    {

    }

    public override void 使用奥义()
    {

    }

    public override void 使用替身()
    {

    }

    public override void 使用子技能一()
    {

    }

    public override void 使用子技能二()
    {

    }

}
