using UnityEngine;

public class Coin : MonoBehaviour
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
    /// Only the Player tag collects. Deactivating hides the coin, and it gets no further trigger
    /// calls.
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
