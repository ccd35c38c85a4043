/*
 * Lazily created pool, not a component, that keeps inactive instances in one queue per prefab
 * name. GetObject creates an instance when the queue is empty or missing and passes it through
 * PushObject, so new and returned objects share one path. PushObject strips "(Clone)" so that an
 * instance's key matches its prefab's name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对象池：按预制体名分队列保存用过的物体。每种预制体在"ObjectPool"下有一个
/// "预制体名Pool"父物体，放回前由使用者把物体挂回这个父物体下（见纯特效脚本.对象池销毁）。
/// </summary>
public class ObjectPool
{
    private static ObjectPool instance;
    public static ObjectPool Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ObjectPool();
            }
            return instance;
        }
    }

    private Dictionary<string, Queue<GameObject>> 对象池 = new Dictionary<string, Queue<GameObject>>();
    private GameObject 对象池根节点;

    /// <summary>
    /// 取出物体，池里没有时实例化一个挂到对应的Pool父物体下
    /// </summary>
    public GameObject GetObject(GameObject prefab)
    {
        //根节点随场景销毁时，池里的物体也一起销毁了
        if (对象池根节点 == null)
        {
            对象池根节点 = new GameObject("ObjectPool");
            // A new root means the old one was destroyed, so the queued objects are gone and their
            // entries are dropped.
            对象池.Clear();
        }
        GameObject 对象;
        if (!对象池.ContainsKey(prefab.name) || 对象池[prefab.name].Count == 0)
        {
            对象 = GameObject.Instantiate(prefab);
            // Found by name across the scene, and created under the root only when none exists.
            GameObject 子池 = GameObject.Find(prefab.name + "Pool");
            if (子池 == null)
            {
                子池 = new GameObject(prefab.name + "Pool");
                子池.transform.SetParent(对象池根节点.transform);
            }
            对象.transform.SetParent(子池.transform);
            // The queue was empty, so the dequeue below hands back this same new instance.
            PushObject(对象);
        }
        对象 = 对象池[prefab.name].Dequeue();
        对象.SetActive(true);
        return 对象;
    }

    /// <summary>
    /// 放回物体并隐藏
    /// </summary>
    public void PushObject(GameObject prefab)
    {
        // e.g. "火球(Clone)" is queued under "火球", the key GetObject looks up.
        string 名称 = prefab.name.Replace("(Clone)", string.Empty);
        if (!对象池.ContainsKey(名称))
        {
            对象池.Add(名称, new Queue<GameObject>());
        }
        对象池[名称].Enqueue(prefab);
        prefab.SetActive(false);
    }
}
