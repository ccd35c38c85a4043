/*
 * Awake caches the Animator and Character on this object and the Rigidbody2D and Transform found
 * from it upward; Start and Update are empty.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    Animator 角色动画;
    Rigidbody2D 移动控制;
    Transform 角色位置;
    Character 角色;
    public SpriteRenderer sprite;

    void Awake()
    {
        角色动画 = GetComponent<Animator>();
        移动控制 = GetComponentInParent<Rigidbody2D>();
        角色位置 = GetComponentInParent<Transform>();
        角色 = GetComponent<Character>();
    }
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
