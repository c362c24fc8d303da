using UnityEngine;
using System.Collections;

public class mancollsion : MonoBehaviour {

    /// <summary>
    /// Static, so the value is shared by every instance; Start clears it for a newly loaded level.
    /// </summary>
    public static bool flag;
    public static bool detactGameover;

    public void Start()
    {
        detactGameover = true;
        flag = false;
    }

    void OnCollisionEnter(Collision other)
    {
        // Only the first contact while flag is false can report game over; resetGameover clears
        // it 4 s later.
        if (!flag)
        {
            if (other.gameObject.tag == "Player")
            {
                flag = true;
                // Needs an object named "GameLogic". DontRequireReceiver only tolerates a missing
                // OnGameOver method.
                GameObject.Find("GameLogic").SendMessage("OnGameOver", 0, SendMessageOptions.DontRequireReceiver);
            }
            StartCoroutine(resetGameover());
        }

    }
    IEnumerator resetGameover()
    {
        yield return new WaitForSeconds(4);

        detactGameover = true;
        flag = false;
    }

}
