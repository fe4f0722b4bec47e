using UnityEngine;

public class Event14_1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Player contact plays the coin sound and deactivates this object, so it fires once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "Player")
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.coin);
            gameObject.SetActive(false);
        }
    }
}
