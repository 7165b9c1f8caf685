/*
 * Sets this object's world position to a fixed point, y -30.
 */
using UnityEngine;

public class WarningPositionManager : MonoBehaviour
{
    Vector3 v3 = new Vector3(0, -30, 0);
    public void MovePosition()
    {
        gameObject.transform.position = v3;
    }
}
