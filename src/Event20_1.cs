using UnityEngine;

public class Event20_1 : MonoBehaviour
{
    private GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        // Needs "TheGuy" with a PlayerController. Sets bigJump to 50 and gravityScaler to 0.5
        // once, at Start.
        player = GameObject.Find("TheGuy");
        player.GetComponent<PlayerController>().bigJump = 50f;
        player.GetComponent<PlayerController>().gravityScaler = 0.5f;
        Debug.Log("BigJump is 50 in level 20");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
