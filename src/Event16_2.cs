using UnityEngine;

public class Event16_2 : MonoBehaviour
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
    private void OnTriggerEnter2D(Collider2D collision)
    {

        // Plays the coin sound, pushes dropThing down at dropSpeed (9 by default), then
        // deactivates itself so it fires once.
        if (collision.tag == "Player")
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.coin);
            dropThing.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -dropSpeed);
            gameObject.SetActive(false);
        }
    }
}
