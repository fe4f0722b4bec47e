using UnityEngine;

public class Event14_2 : MonoBehaviour
{
    public GameObject dropThing;
    public float dropSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Plays the coin sound, sends dropThing down, and deactivates itself. dropSpeed has no
    /// initializer, so unless it is set in the Inspector it is 0 and nothing moves.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "Player")
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.coin);
            dropThing.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -dropSpeed);
            gameObject.SetActive(false);
        }
    }
}
