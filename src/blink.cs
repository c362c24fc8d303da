using UnityEngine;

public class blink : MonoBehaviour {
    private bool isActive;
    // Use this for initialization
    void Start () {
        // The first toggle comes after 1 s, then every 0.5 s. The object stays visible 1.5 s
        // before the first hide.
        InvokeRepeating("blinking", 1, 0.5f);

    }

    // Update is called once per frame
    void Update()
    {
    }

    void blinking()
    {
        if (!isActive)
        {
            isActive = true;
            gameObject.SetActive(true);
        }
        else
        {
            isActive = false;
            gameObject.SetActive(false);
        }
    }
}
