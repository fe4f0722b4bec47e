/*
 * Counts every collider that enters the trigger and starts the move only if the second such entry
 * is the player. Update then moves both linked objects right at moveSpeed while a coroutine keeps
 * isMoving true for moveDuration; the defaults give 12 × 0.25 = 3 units.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event90_3 : MonoBehaviour
{
    public float moveDuration = 0.25f;
    public float moveSpeed = 12f;
    private bool hasTriggered = false;
    private bool isMoving = false;
    public GameObject MoveThingLeft;
    public GameObject MoveThingRight;
    private int count;

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Counted before the tag check, so entries by non-player colliders also advance the count.
        count++;
        Debug.Log(count);
        if (other.CompareTag("Player") && !hasTriggered && count == 2)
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

    private void Update()
    {
        if (isMoving)
        {
            if (MoveThingLeft != null)
            {
                MoveThingLeft.transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            }

            if (MoveThingRight != null)
            {
                MoveThingRight.transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            }
        }
    }
}
