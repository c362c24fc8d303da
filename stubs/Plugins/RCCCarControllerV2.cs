// Stand-in for the car controller asset's RCCCarControllerV2 on the truck: no driving physics, only
// the engine sound that the game's scripts stop and start.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public AudioSource engineSound;

	void Start()
	{
		engineSound.Play();
	}

	public void EngineSoundOff()
	{
		engineSound.Stop();
	}

	public void EngineSoundOn()
	{
		engineSound.Play();
	}
}
