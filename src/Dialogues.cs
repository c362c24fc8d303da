/*
 * Hides the dialogue and level-description panels and resumes play when each skip method is
 * called. Each method first sets its own panel inactive. Most methods then show the seven
 * Controller objects again. Every method ends by setting Time.timeScale back to 1, which undoes
 * the pause that DoorCollisionTerrain's dialogue coroutines apply. No method checks whether its
 * panel is actually showing, so calling one again just repeats the same three steps.
 */
using UnityEngine;
using UnityEngine.UI;


public class Dialogues : MonoBehaviour
{

	/// <summary>
	/// Panels that DoorCollisionTerrain or the scene turns on, one or more per level. Each skip
	/// method below turns off exactly one of them.
	/// </summary>
	public GameObject  dialgouelvl1;
	public GameObject  dialoguelvl1a;
	public GameObject  dialglvl2;
	public GameObject  dialoguelvl2a;
	public GameObject  dialoguelvl3;
	public GameObject dialoguelvl3aa;
	public GameObject dialoguelvl3a;
	public GameObject dialoguelvl4;
	public GameObject dialoguelvl4a;
	public GameObject dialoguelvl4aa;
	public GameObject dialgouelvl5;
	public GameObject dialoguelvl5a;
	public GameObject dialoguelvl5tap;
	public GameObject dialoguelvl5aa;
	public GameObject dialoguelvl6;
	public GameObject dialoguelvl6tap;
	public GameObject dialoguelvl6a;

	public GameObject leveldes3;
	public GameObject leveldes4;
	public GameObject leveldes5;
	public GameObject leveldes6;

	/// <summary>
	/// The loops index elements 0 through 6, so this array needs at least seven assigned entries.
	/// With fewer, the loop throws IndexOutOfRangeException before timeScale is restored, and the
	/// game stays paused.
	/// </summary>
	public GameObject[] Controller;

	/// <summary>
	/// Leaves Controller alone, which matches DoorCollisionTerrain.Dialogue1, since that coroutine
	/// never hides the controls.
	/// </summary>
	public void dialogue1skip()
	{
		dialgouelvl1.SetActive(false);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Same two steps as dialogue1skip: hide the panel, then resume time.
	/// </summary>
	public void dialogueskipa()
	{
		dialoguelvl1a.SetActive(false);
		Time.timeScale = 1;

	}

	/// <summary>
	/// Shows the controls again before unpausing, reversing what Dialogue2 hid when it opened this
	/// panel.
	/// </summary>
	public void dialogueskip2()
	{
		dialglvl2.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialogueskip2a()
	{
		dialoguelvl2a.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	/// <summary>
	/// Unlike dialogueskip3a, this method does not re-show Controller, so any controls hidden
	/// earlier stay hidden after it runs.
	/// </summary>
	public void dialogueskip3()
	{
		dialoguelvl3.SetActive(false);
		Time.timeScale = 1;

	}

	public void dialogueskip3a()
	{
		dialoguelvl3a.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	/// <summary>
	/// Also skips the Controller loop and only hides the panel and resumes time.
	/// </summary>
	public void dialogueskip3aa()
	{
		dialoguelvl3aa.SetActive(false);
		Time.timeScale = 1;
	}

	public void dialgoueskip4()
	{
		dialoguelvl4.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialgoueskip4a()
	{
		dialoguelvl4a.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialogueskip4aa()
	{
		dialoguelvl4aa.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialogueskip5()
	{
		dialgouelvl5.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialgoueskip5a()
	{
		dialoguelvl5a.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialgoueskip5tap()
	{
		dialoguelvl5tap.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialogueskip5aa()
	{
		dialoguelvl5aa.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	/// <summary>
	/// The level 6 variants that follow use the same hide, show-controls, resume order as the level
	/// 5 ones.
	/// </summary>
	public void dialogueskip6()
	{
		dialoguelvl6.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialgoueskip6tap()
	{
		dialoguelvl6tap.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void dialgoueskip6a()
	{
		dialoguelvl6a.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}


	/// <summary>
	/// The Desc methods close the level-description panels and follow the same three steps as the
	/// skip methods.
	/// </summary>
	public void Desc3()
	{
		leveldes3.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}


	public void Desc4()
	{
		leveldes4.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}


	public void Desc5()
	{
		leveldes5.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}

	public void Desc6()
	{
		leveldes6.SetActive(false);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (true);
		}
		Time.timeScale = 1;
	}
}
