/*
 * Slides a linked object 3 units left over 0.5 s, eased by SmoothStep, each time the player enters
 * while no slide is running. Repeated entries keep pushing it further left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event13_1 : MonoBehaviour
{
    public GameObject moveThing;
    /// <summary>
    /// True only while the coroutine runs, so entries during a slide are ignored.
    /// </summary>
    private bool isMoving;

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
        if (collision.gameObject.tag == "Player" && isMoving == false)
        {
            StartCoroutine(MoveObject());
        }
    }

    private IEnumerator MoveObject()
    {
        isMoving = true;

        Vector3 startPos = moveThing.transform.position;

        Vector3 endPos = startPos + Vector3.left * 3f;

        float duration = 0.5f;

        float elapsed = 0f;
        while (elapsed < duration)
        {
            // SmoothStep starts and ends slowly: at half time t is 0.5, and at a quarter of the
            // time it is about 0.16.
            float t = Mathf.SmoothStep(0f, 1f, elapsed / duration);
            moveThing.transform.position = Vector3.Lerp(startPos, endPos, t);

            elapsed += Time.deltaTime;
            yield return null;
        }

        moveThing.transform.position = endPos;
        isMoving = false;
    }
}
