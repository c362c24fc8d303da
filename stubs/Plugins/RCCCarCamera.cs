// Stand-in for the car controller asset's RCCCarCamera, the camera that follows the truck: the game
// only turns it on and off.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
}
