/*
 * Keeps one live instance per derived type T: Awake registers the first, destroys any later
 * duplicate's GameObject, and OnDestroy clears the slot only when the registered instance goes.
 */
using UnityEngine;

public class SingletonBase<T> : MonoBehaviour where T : SingletonBase<T>
{
    private static T instance;
    public static T Instance => instance;
    protected virtual void Awake()
    {
        if (SingletonBase<T>.instance != null)//避免对象重复创建
        {
            Destroy(gameObject);
        }
        else
            instance = this as T;//this 转换为泛型T类型实列
    }
    protected virtual void OnDestroy()
    {
        if (instance == this)
            instance = default;//销毁时将单例置空
    }
}
