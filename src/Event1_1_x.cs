using UnityEngine;

public class Event1_1_x : MonoBehaviour
{
    public float dropSpeed = 9f;
    public GameObject dropThing;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // dropThing may start inactive, so it is enabled before its Rigidbody2D gets a
            // rightward velocity. Destroying this trigger makes it one-shot.
            dropThing.SetActive(true);
            dropThing.GetComponent<Rigidbody2D>().velocity = new Vector2(dropSpeed, 0);
            Destroy(this.gameObject);
        }

    }
}
