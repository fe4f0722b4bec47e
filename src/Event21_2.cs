using UnityEngine;

public class Event21_2 : MonoBehaviour
{
    public GameObject disappearThing;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The trigger stays active, so each Player entry plays the sound again, even once
    /// disappearThing is hidden.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
            disappearThing.SetActive(false);
        }
    }
}
