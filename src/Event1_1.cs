using UnityEngine;

public class Event1_1 : MonoBehaviour
{
    public float dropSpeed = 9f;
    public bool IsSF;
    public GameObject dropThing;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// This trigger destroys itself after it fires, so it fires once. The sound plays only when
    /// IsSF is set.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (IsSF)
            {
                SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
            }
            // dropThing needs a Rigidbody2D. A positive dropSpeed sends it downward.
            dropThing.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -dropSpeed);
            Destroy(this.gameObject);
        }

    }
}
