/*
 * Turns pointer input on a ScrollRect into joystick readings. Pressing snaps the knob to the touch
 * point and dragging moves it. Both clamp the knob to a circle of radius m and compute a
 * normalized vector, an angle and one of eight grid directions. Releasing or ending a drag
 * recenters the knob and zeroes the direction. Update runs a countdown that OnPointerDown reads to
 * flag two presses in quick succession.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class stick : ScrollRect,IPointerUpHandler, IDragHandler,IPointerDownHandler
{
    //获取摇杆操作结果
    public Vector3 操作结果;

    /// <summary>
    /// Radius the knob may travel from the center, in anchoredPosition units; Start sets it to 55.
    /// </summary>
    protected float m;

    /// <summary>
    /// Eight-way result with each component -1, 0 or 1; diagonals are (±1, ±1), not unit length,
    /// and (0, 0) means no input.
    /// </summary>
    public Vector2 摇杆方向;

    /// <summary>
    /// Degrees from Atan of y/x, so always within -90 to 90 and sign-flipped for left-hand input;
    /// updated only while x is nonzero.
    /// </summary>
    public float 摇杆角度;


    /// <summary>
    /// Seconds left in the double-press window; a press sets it to 0.15 and Update counts it down,
    /// so it can end slightly below zero.
    /// </summary>
    public float 连按倒计时;
    /// <summary>
    /// Raised by a qualifying second press; nothing in this class clears it.
    /// </summary>
    public bool 是否双击摇杆 = false;
    protected override void Start()
    {
        base.Start();

        //设置摇杆活动范围
        m = 55;

    }
    private void Update()
    {
        if (连按倒计时 > 0.0f)
        {
            连按倒计时 -= Time.deltaTime;
        }
    }
    /// <summary>
    /// Converts the press point into the stick's local space through the parent canvas camera, so
    /// the knob jumps to where the finger landed before any movement.
    /// </summary>
    public override void OnInitializePotentialDrag(PointerEventData e)
    {
        base.OnInitializePotentialDrag(e);
        //获取当前画布
        var canvas = GetComponentInParent<Canvas>();
        //将信息传到画布并返回摇杆合理活动范围内的坐标
        Vector2 local;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(
                              GetComponent<RectTransform>(), e.position, canvas.worldCamera, out local);
        //将返回坐标传给摇杆
        this.content.anchoredPosition = local;

        Vector2 temp = content.anchoredPosition;
        // Example: a touch at local (110, 0) has magnitude 110 > 55 and becomes (55, 0), giving
        // 操作结果 (1, 0), angle 0 and direction (1, 0).
        if (temp.magnitude > m)
        {
            temp = temp.normalized * m;          
            SetContentAnchoredPosition(temp);           
        }

        content.anchoredPosition = temp;


        // A knob exactly at the center normalizes to zero, takes the vertical branch and yields
        // direction (0, 0).
        操作结果 = temp.normalized;

        //判断水平方向
        if (操作结果.x != 0)
        {
            // Atan, unlike Atan2, loses the quadrant, so the sign of x picks the branch; each
            // bucket is 45 degrees wide, centered on an axis or diagonal.
            摇杆角度 = Mathf.Atan(操作结果.y / 操作结果.x) * Mathf.Rad2Deg;
            

            //判断水平右方向
            if (操作结果.x > 0)
            {
                if (摇杆角度 >= -22.5f && 摇杆角度 < 22.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = 0;
                }
                else if (摇杆角度 >= 22.5f && 摇杆角度 < 67.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = 1;
                }
                else if (摇杆角度 >= 67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = 1;
                }
                //斜相下
                else if (摇杆角度 >= -67.5f && 摇杆角度 < -22.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = -1;
                }
                //竖直向下
                else if (摇杆角度 < -66.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = -1;
                }
            }
            //判断水平左方向
            else
            {
                //竖直向上
                if (摇杆角度 < -67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = 1;
                }//左上方
                else if (摇杆角度 >= -67.5f && 摇杆角度 < -22.5f)
                {
                    // For x < 0 the angle's sign is reversed: up-left (-0.7, 0.7) gives y/x = -1,
                    // so -45 degrees, and lands here as (-1, 1).
                    摇杆方向.x = -1;
                    摇杆方向.y = 1;
                }//左方
                else if (摇杆角度 >= -22.5f && 摇杆角度 < 22.5f)
                {
                    摇杆方向.x = -1;
                    摇杆方向.y = 0;
                }//左下方
                else if (摇杆角度 >= 22.5f && 摇杆角度 < 67.5f)
                {
                    摇杆方向.x = -1;
                    摇杆方向.y = -1;
                }//竖直向下
                else if (摇杆角度 >= 67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = -1;
                }
            }
        }
        //判断竖直方向
        else
        {
            if (操作结果.y < 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = -1;
            }
            else if (操作结果.y == 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = 0;
            }
            else if (操作结果.y > 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = 1;
            }
        }

    }

    /// <summary>
    /// Recenters the knob and clears the direction; 操作结果 and 摇杆角度 keep their last values.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        //手操作结束后摇杆回到初始位置并停止动作
        content.anchoredPosition = Vector2.zero;
        摇杆方向 = Vector2.zero;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        // A press is the second of a pair only while the countdown is positive and below 0.15
        // minus five frames; at 60 fps that is 0.083 to 0.15 seconds after the first press. Any
        // other press restarts the window at 0.15.
        if (连按倒计时 < 0.15f - Time.deltaTime * 5 && 连按倒计时 > 0f)
        {
            连按倒计时 = 0;
            print("双击摇杆！");
            是否双击摇杆 = true;
        }
        else 连按倒计时 = 0.15f;
    }
    /// <summary>
    /// Lets the ScrollRect move the content first, then clamps and classifies the new position the
    /// same way as OnInitializePotentialDrag.
    /// </summary>
    public override void OnDrag(PointerEventData e)
    {
        base.OnDrag(e);
        Vector2 temp = content.anchoredPosition;
        if (temp.magnitude > m)
        {
            temp = temp.normalized * m;
            SetContentAnchoredPosition(temp);
        }
        操作结果 = temp.normalized;
        content.anchoredPosition = temp;
        if (操作结果.x != 0)
        {
            摇杆角度 = Mathf.Atan(操作结果.y / 操作结果.x) * Mathf.Rad2Deg;
            if (操作结果.x > 0)
            {
                if (摇杆角度 >= -22.5f && 摇杆角度 < 22.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = 0;
                }
                else if (摇杆角度 >= 22.5f && 摇杆角度 < 67.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = 1;
                }
                else if (摇杆角度 >= 67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = 1;
                }
                //斜相下
                else if (摇杆角度 >= -67.5f && 摇杆角度 < -22.5f)
                {
                    摇杆方向.x = 1;
                    摇杆方向.y = -1;
                }
                //竖直向下
                else if (摇杆角度 < -66.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = -1;
                }
            }
            else
            {
                //竖直向上
                if (摇杆角度 < -67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = 1;
                }//左上方
                else if (摇杆角度 >= -67.5f && 摇杆角度 < -22.5f)
                {
                    摇杆方向.x = -1;
                    摇杆方向.y = 1;
                }//左方
                else if (摇杆角度 >= -22.5f && 摇杆角度 < 22.5f)
                {
                    摇杆方向.x = -1;
                    摇杆方向.y = 0;
                }//左下方
                else if (摇杆角度 >= 22.5f && 摇杆角度 < 67.5f)
                {
                    摇杆方向.x = -1;
                    摇杆方向.y = -1;
                }//竖直向下
                else if (摇杆角度 >= 67.5f)
                {
                    摇杆方向.x = 0;
                    摇杆方向.y = -1;
                }
            }
        }
        else
        {
            if (操作结果.y < 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = -1;
            }
            else if (操作结果.y == 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = 0;
            }
            else if (操作结果.y > 0)
            {
                摇杆方向.x = 0;
                摇杆方向.y = 1;
            }
        }

    }

    /// <summary>
    /// Performs the same reset as OnPointerUp, so either end of the gesture recenters the knob.
    /// </summary>
    public override void OnEndDrag(PointerEventData eventData)
    {
        //手操作结束后摇杆回到初始位置并停止动作
        content.anchoredPosition = Vector2.zero;
        摇杆方向 = Vector2.zero;
    }
}
