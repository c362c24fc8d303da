using UnityEngine;

/// <summary>
/// While enabled, keeps the camera at offset from playerCar, the animal being steered.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public Transform playerCar;
    public Vector3 offset = new Vector3(0f, 4f, -6f);

    void LateUpdate()
    {
        transform.position = playerCar.position + offset;
    }
}
