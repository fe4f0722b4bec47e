/*
 * On the first player entry, Update moves both linked objects left at moveSpeed while a coroutine
 * holds isMoving true for moveDuration seconds, then plays a sound. With the defaults each object
 * moves about 12 × 0.33 ≈ 4 units.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event1_2 : MonoBehaviour
{
    public float moveSpeed = 12f;
    private bool hasTriggered = false;
    public float moveDuration = 0.33f;
    public GameObject MoveThingLeft;
    public GameObject MoveThingRight;
    private bool isMoving = false;

    // Update is called once per frame
    void Update()
    {
        if (isMoving)
        {
            if (MoveThingLeft != null)
            {
                // Translate works in local space by default, so "left" follows each object's own
                // rotation.
                MoveThingLeft.transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
            }

            if (MoveThingRight != null)
            {
                MoveThingRight.transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player") && !hasTriggered)
        {
            hasTriggered = true;
            StartCoroutine(MoveObjects());
        }
    }

    private IEnumerator MoveObjects()
    {
        isMoving = true;
        yield return new WaitForSeconds(moveDuration);
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        isMoving = false;
    }
}
