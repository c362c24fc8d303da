using UnityEngine;
using System.Collections;

public class mancollsion : MonoBehaviour {

    /// <summary>
    /// Static, so the value is shared by every instance and kept across scene loads.
    /// </summary>
    public static bool flag;
    public static bool detactGameover;

    public void Start()
    {
        detactGameover = true;
    }

    void OnCollisionEnter(Collision other)
    {
        // Only the first contact while flag is false can report game over.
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
        flag = true;
    }

}
