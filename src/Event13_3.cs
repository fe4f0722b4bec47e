using UnityEngine;

public class Event13_3 : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named "TheGuy" with a PlayerController. The flag is set once, at Start.
        player = GameObject.Find("TheGuy");
        player.GetComponent<PlayerController>().isGravity = true;
        Debug.Log("Gravity is true in level 13");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
