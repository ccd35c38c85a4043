/*
 * Sets t's z rotation to a random whole-degree angle, 0–359.
 */
using UnityEngine;
public class 百战水闪光 : MonoBehaviour
{
    public Transform t;
    public void 旋转()
    {
        t.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
    }
}
