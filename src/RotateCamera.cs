using UnityEngine;
using ControlFreak2;

/// <summary>
/// Orbits its camera around OriginTransform with the horizontal look axis, always facing the origin.
/// </summary>
public class RotateCamera : MonoBehaviour
{
    public Transform OriginTransform;
    public float speed = 90f;

    void LateUpdate()
    {
        if (OriginTransform == null)
            return;
        Quaternion turn = Quaternion.AngleAxis(CF2Input.GetAxis("Mouse X") * speed * Time.deltaTime, Vector3.up);
        transform.position = OriginTransform.position + turn * (transform.position - OriginTransform.position);
        transform.LookAt(OriginTransform);
    }
}
