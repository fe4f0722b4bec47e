/*
 * On the first player entry, waits delayTime seconds and then eases a linked object distance units
 * right over moveDuration seconds, with an optional sound. The defaults move it 10 units over 2 s
 * after no delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event1_3 : MonoBehaviour
{
    public float moveDuration = 2f;
    private bool hasTriggered = false;
    public bool isSF;
    public float distance = 10f;
    public GameObject MoveThingRight;
    private Vector3 targetPosition;
    public float delayTime;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!hasTriggered && other.CompareTag("Player"))
        {
            hasTriggered = true;

            // With no object set, the trigger is still used up and nothing runs.
            if (MoveThingRight != null)
            {
                // The target is fixed at trigger time, before the delay, so the move ends there
                // even if the object shifted while waiting.
                targetPosition = MoveThingRight.transform.position + Vector3.right * distance;
                StartCoroutine(DelayedStart());
            }
        }

    }

    private IEnumerator DelayedStart()
    {
        yield return new WaitForSeconds(delayTime);
        StartCoroutine(SmoothMove());
    }
    private IEnumerator SmoothMove()
    {
        if (isSF){
            SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        }
        float elapsed = 0f;
        Vector3 startPosition = MoveThingRight.transform.position;
        while (elapsed < moveDuration)
        {
            float t = Mathf.SmoothStep(0f, 1f, elapsed / moveDuration);
            MoveThingRight.transform.position = Vector3.Lerp(startPosition, targetPosition, t);

            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThingRight.transform.position = targetPosition;
    }
}
