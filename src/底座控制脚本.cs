/*
 * Moves one character's base each frame from keyboard or joystick input. Start sets the base
 * sprite, facing and 攻击方向 from the character's side and picks up the virtual joystick. Update then
 * reads the stick, counts down the double-tap window, calls Move and clamps the position to the
 * map edges held by 战斗通用事件. Move fills 输入方向 only when AI is off, and it steps the transform
 * directly while the character is neither attacking nor hit. During attacks it allows speed-change
 * movement and clears rigidbody velocity unless the character is dashing.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;public class 底座控制脚本 : MonoBehaviour{[Header("移动转向")] public Vector2 输入方向;public stick 摇杆组件;public Vector2 摇杆方向数据;public Vector2 双击摇杆输入方向;public float 连按倒计时;private Rigidbody2D rb; public SpriteRenderer 底座贴图; public Transform childTransform;[Header("人机变量")] public 人机控制脚本 人机控制器;[Header("动画控制")] private Animator 角色动画;public Character 角色;void Awake() {rb = GetComponent<Rigidbody2D>();角色动画 = GetComponentInChildren<Animator>();角色 = GetComponentInChildren<Character>();人机控制器 = GetComponentInChildren<人机控制脚本>();}void Start(){角色.攻击方向 = new Vector2(1,0);if(角色.角色归属 == "敌方"){底座贴图.sprite = 底座贴图.GetComponent<贴图存储脚本>().贴图[1]; 角色.攻击方向 = new Vector2(-1,0);childTransform.rotation = new Quaternion(0,180,0,0);}else if(角色.角色归属 == "己方"){底座贴图.sprite = 底座贴图.GetComponent<贴图存储脚本>().贴图[0]; 角色.攻击方向 = new Vector2(1,0);childTransform.rotation = new Quaternion(0,0,0,0);}摇杆组件 = 显示UI脚本.Instance.虚拟摇杆.GetComponent<stick>();}
void Update(){if(摇杆组件 != null){摇杆方向数据 = 摇杆组件.摇杆方向;}if(连按倒计时 > 0){连按倒计时 -= Time.deltaTime;}Move();transform.position = new Vector3(Mathf.Clamp(transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), Mathf.Clamp(transform.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1])); 
} 
/// <summary>
/// Maps a key state to 1 or 0 so opposite keys cancel: A and D held together give x = 0.
/// </summary>
int Bti(bool b){if(b){return 1;}else{return 0;}}
public void Move(){if(角色.角色归属 == "己方" && 战斗通用事件.Instance.是否战斗状态){if(!人机控制器.是否启用人机){
if(角色.是否主控)
{if(摇杆组件.摇杆方向 == Vector2.zero){
// The joystick wins, and WASD is read only while the stick is centred.
输入方向 = new Vector2((-1 * Bti(Input.GetKey(KeyCode.A)) + Bti(Input.GetKey(KeyCode.D))),(Bti(Input.GetKey(KeyCode.W)) - Bti(Input.GetKey(KeyCode.S))));}
else{
输入方向 = 摇杆组件.摇杆方向;}}//移动输入判定
else if(角色.是否副控)
{
输入方向 = new Vector2((-1 * Bti(Input.GetKey(KeyCode.LeftArrow)) + Bti(Input.GetKey(KeyCode.RightArrow))),(Bti(Input.GetKey(KeyCode.UpArrow)) - Bti(Input.GetKey(KeyCode.DownArrow))));
}
}}//摇杆输入判定
else if(角色.角色归属 == "敌方" && 战斗通用事件.Instance.是否战斗状态){if(!人机控制器.是否启用人机){输入方向 = new Vector2((-1 * Bti(Input.GetKey(KeyCode.LeftArrow)) + Bti(Input.GetKey(KeyCode.RightArrow))),(Bti(Input.GetKey(KeyCode.UpArrow)) - Bti(Input.GetKey(KeyCode.DownArrow))));}}//移动输入判定
else{输入方向 = new Vector2(0,0);}
if(角色.攻击状态 == "无" && 角色.受击状态 == "无")
{
if(输入方向.x == 0){角色.移动方向.x = 0;}//角色水平转向
else if(输入方向.x > 0){角色.移动方向.x = 1;角色.攻击方向.x = 1;childTransform.rotation = new Quaternion(0,0,0,0);}
else if(输入方向.x < 0){角色.移动方向.x = -1;角色.攻击方向.x = -1;childTransform.rotation = new Quaternion(0,180,0,0);}
if(输入方向.y == 0){角色.移动方向.y = 0;角色.攻击方向.y = 0;}//角色竖直转向
else if(输入方向.y > 0){角色.移动方向.y = 1;角色.攻击方向.y = 1;}
else if(输入方向.y < 0){角色.移动方向.y = -1;角色.攻击方向.y = -1;}
if(角色.攻击状态 == "无")
{
角色.是否冲刺 = false;										//相关附属效果
rb.drag = 0; 													//重置阻力
rb.velocity = Vector2.zero;										//重置物体速度
if(!角色.是否时停)
{float 移速 = Mathf.Clamp(((角色.额外移速 + 角色.移动速度) * 11/12),1,99);					//限制该速度且具备适当衰减
// Vertical steps are scaled to 0.4 of the horizontal speed.
transform.position = new Vector2(transform.position.x + 角色.移动方向.x * 移速 * Time.deltaTime, transform.position.y + 角色.移动方向.y * 0.4f * 移速 * Time.deltaTime);}
}
}
if(输入方向 != Vector2.zero)
{
// Holding a direction resets the countdown to 0.15 every frame, so only a release and re-press
// counts. At 60 fps the upper bound is about 0.15 - 0.083 = 0.067, so the same direction must
// return between roughly 0.083 and 0.15 seconds after the last input.
if(连按倒计时 < 0.15f - Time.deltaTime * 5 && 连按倒计时 > 0 && 输入方向 == 双击摇杆输入方向)
{连按倒计时 = 0;
双击摇杆输入方向 = Vector2.zero;
print("双击摇杆！");
角色.双击摇杆();
}else{连按倒计时 = 0.15f;
双击摇杆输入方向 = 输入方向;}}
if(角色.攻击状态 != "无" && 角色.是否变速 && !角色.是否时停)
{
transform.position = new Vector2(transform.position.x + 输入方向.x * 角色.变速速度 * Time.deltaTime, transform.position.y + 输入方向.y * 0.5f * 角色.变速速度 * Time.deltaTime);
}
if(角色.攻击状态 != "无" || 角色.受击状态 != "无")
{
    if(角色.攻击状态 != "无" && !角色.是否冲刺)
    {
        // Skipped while dashing, so a dash keeps its rigidbody velocity.
        rb.velocity = new Vector2(0,0); 												//重置物体速度
        rb.drag = 0; 													//重置阻力
    }
}
}
}
