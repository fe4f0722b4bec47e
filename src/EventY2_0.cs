using UnityEngine;

public class EventY2_0 : MonoBehaviour
{
    public GameObject player;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // Looks the player up by object name at level start. If no object is named "TheGuy", the
        // next line throws.
        player = GameObject.Find("TheGuy");
        player.GetComponent<PlayerController>().isGravity = true;
        Debug.Log("Gravity is true in level Y2");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
