/*
 * Each player entry plays a sound and starts a coroutine that moves a linked object along y at
 * dropSpeed units per second with no end. The default of -9 sends it down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event21_1 : MonoBehaviour
{
    public float dropSpeed = -9f;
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
            SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
            // Nothing guards this call, so a second entry starts another coroutine and the speeds
            // add, for example to -18 units/s.
            StartCoroutine(DropThing());
        }
    }

    private IEnumerator DropThing()
    {
        while (true)
        {
            Vector3 pos = dropThing.transform.position;
            pos += new Vector3(0, dropSpeed* Time.smoothDeltaTime, 0);
            dropThing.transform.position = pos;
            yield return null;
        }
    }
}
