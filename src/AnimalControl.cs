using UnityEngine;

/// <summary>
/// Walks the chosen animal by the on-screen joystick's axes through its CharacterController.
/// joyStick is static: the tap scripts turn it on and the loading triggers off.
/// </summary>
public class AnimalControl : MonoBehaviour
{
    public static bool joyStick;
    public float speed = 3f;

    void Update()
    {
        // An animal chosen before has lost its CharacterController, so it stands.
        CharacterController controller = GetComponent<CharacterController>();
        if (joyStick && controller)
        {
            controller.Move(new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")) * speed * Time.deltaTime);
        }
    }
}
