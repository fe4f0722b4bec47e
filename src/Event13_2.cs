using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event13_2 : MonoBehaviour
{
    public GameObject downThing;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Every Player entry starts another coroutine until this object is destroyed.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            StartCoroutine(DownAfterDelay());
        }
    }
    private IEnumerator DownAfterDelay()
    {
        // With no downThing, the object is destroyed at once. Otherwise, after 0.5 s, downThing's
        // Rigidbody2D gets 10 units/s downward.
        if (downThing != null)
        {
            yield return new WaitForSeconds(0.5f);
            downThing.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -10f);
        }
        Destroy(this.gameObject);
    }
}
