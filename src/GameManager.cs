/*
 * Lazily created singleton that holds the selected animal and the play and reward flags shared by
 * scene scripts. It is created on first access to Instance.
 */
using UnityEngine;


public class GameManager
{
    private static GameManager instance;
    public GameObject selectedAnimal;
    public bool isPlayable = true;
    public bool rewardVideoStatus;

    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

	public void remove_ads()
	{
	}
}
