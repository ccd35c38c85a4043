// 百战水's prefab fields: its kunai/rasengan effects (百战水技能, with the points their frames move
// the fighter to), the ultimate (百战水奥义), the flash (百战水闪光), the kunai and mark objects, its
// outline materials, the counter sensor (百战水导雷) as the base's third child, and the icons and
// charge time its code reads.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配百战水(GameObject body, Character 角色)
    {
        // A 百战水技能 effect: child 0 the flash point, child 1 the grab point, child 2 the eight
        // points of the flying-thunder dash (0-3 flashes, 4-7 where the fighter lands), child 3 the
        // flash points of 闪光(n).
        GameObject 技能(string 名, GameObject[] 通用, params string[] 动画)
        {
            var 效果 = 特效(名, typeof(百战水技能), 动画);
            var 脚本 = 效果.GetComponent<百战水技能>();
            Build.Go("闪光点", 效果.transform);
            脚本.抓取位置 = Build.Go("抓取位置", 效果.transform).transform;
            脚本.抓取位置.localPosition = new Vector3(2f, 0, 0);
            var 飞雷神 = Build.Go("飞雷神点", 效果.transform).transform;
            for (int i = 0; i < 8; i++) Build.Go("点" + i, 飞雷神).transform.localPosition = new Vector3(3f * (i % 4 + 1), 0, 0);
            var 闪光 = Build.Go("闪光点组", 效果.transform).transform;
            for (int i = 0; i < 4; i++) Build.Go("点" + i, 闪光).transform.localPosition = new Vector3(3f * i, 0, 0);
            脚本.通用特效预制体 = 通用;
            return 效果;
        }
        var 闪光1 = 特效("百战水闪光1", typeof(纯特效脚本), "闪光1");
        var 闪光 = 特效("百战水闪光", typeof(纯特效脚本), "闪光", "波1", "波2", "波3");
        闪光.AddComponent<百战水闪光>().t = Build.Go("旋转", 闪光.transform).transform;
        var 苦无技能 = 技能("百战水技能", new[] { 闪光1, 闪光 }, "s一技能", "s一技能2", "s一技能3", "百战水标1", "百战水标2", "百战水标3", "s普攻");
        var 螺旋丸 = 技能("百战水螺旋丸", new[] { 闪光1, 闪光 }, "百战水螺旋丸爆炸", "螺旋丸爆炸1", "螺旋丸爆炸2", "螺旋丸爆炸3", "螺旋丸爆炸4");
        var 螺旋丸连击 = 技能("百战水螺旋丸连击", new[] { 螺旋丸, 闪光 }, "s一技能7");
        var 标记 = Build.Prefab("百战水飞雷神标记", go => go.AddComponent<SpriteRenderer>());
        var 空位 = Build.Prefab("百战水空位", go => { });
        var 苦无 = Build.Prefab("百战水苦无", go =>
        {
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<Animator>().runtimeAnimatorController = Build.Controller("百战水苦无", 1f, "插标", "插标2");
        });
        var 滤镜 = 特效("百战水滤镜", typeof(纯特效脚本), "百战水滤镜1", "百战水滤镜3");
        var 奥义 = 特效("百战水奥义", typeof(百战水奥义), "百战水奥义1");
        奥义.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 特效("百战水奥义滤镜", typeof(纯特效脚本), "百战水奥义滤镜", "百战水奥义滤镜2") };
        角色.技能预制体 = new List<GameObject> { 苦无技能, 标记, 闪光, 空位, 螺旋丸, 苦无, 螺旋丸连击, 滤镜, 奥义 };
        角色.替身特效 = 特效("百战水替身特效", typeof(纯特效脚本), "替身特效");
        for (int i = 3; i <= 10; i++) 角色.技能图标.Add(Build.Sprite("百战水图标" + i));
        body.AddComponent<AudioSource>();
        var 百战水 = (百战水)角色;
        百战水.描边材质 = new Material("百战水描边");
        百战水.默认材质 = new Material("百战水默认");
        百战水.cd2 = 6f;
        百战水.一技能打断 = true;
        // The base's children: 0 the body, 1 a spare point, 2 the counter sensor its code finds by index.
        var 底座 = body.transform.parent;
        Build.Go("百战水标记点", 底座);
        var 防反 = Build.Go("防反碰撞", 底座);
        var 碰撞 = 防反.AddComponent<BoxCollider2D>();
        碰撞.isTrigger = true;
        碰撞.size = new Vector2(3f, 1.5f);
        碰撞.enabled = false;
        防反.AddComponent<百战水导雷>();
    }
}
