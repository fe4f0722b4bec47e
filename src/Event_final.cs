using UnityEngine;

public class Event_final : MonoBehaviour
{
    private bool isTriggered = false;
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
        // Plays the win sound and then deactivates. isTriggered still blocks a repeat if the
        // object is reactivated.
        if (other.gameObject.CompareTag("Player") && !isTriggered)
        {
            isTriggered = true;
            SoundManager.Ins.PlaySFX(SoundManager.Ins.win);
            gameObject.SetActive(false);
        }
    }
}
