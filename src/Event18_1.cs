/*
 * After the first player entry, plays a sound and moves a linked object along x at moveSpeed units
 * per second with no end point, for as long as the coroutine keeps running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event18_1 : MonoBehaviour
{
    public float moveSpeed = 5f;
    public GameObject moveThing;
    private bool isCollide;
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
        if (other.gameObject.tag == "Player" && isCollide == false) 
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
            isCollide = true;
            StartCoroutine(MoveThing());
        }
    }

    private IEnumerator MoveThing()
    {

        while (true) 
        {
            Vector3 pos = moveThing.transform.position;
            // smoothDeltaTime ties the step to elapsed time: 5 units/s at 60 fps is about 0.083
            // units per frame.
            pos += new Vector3(moveSpeed* Time.smoothDeltaTime, 0, 0);
            moveThing.transform.position = pos;
            yield return null;
        }
    }
}
