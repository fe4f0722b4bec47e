using UnityEngine;

public class Event19_1 : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        // Needs "TheGuy" with a PlayerController. Sets isReverse once, when the level starts.
        player = GameObject.Find("TheGuy");
        player.GetComponent<PlayerController>().isReverse = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
