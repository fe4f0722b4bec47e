/*
 * Once the player first enters the trigger, moves a linked object up, waits, then moves it left
 * and down, with a sound at the start of each leg. With the defaults it rises 2, waits 0.5 s,
 * slides 2 left and drops 2, so it ends 2 units left of where it began.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event11_1 : MonoBehaviour
{
    public float moveDuration = 0.5f;
    public float moveDistance = 2f;
    public float decayDuration = 0.5f;
    /// <summary>
    /// Set on the first player entry and never cleared, so the sequence runs only once.
    /// </summary>
    private bool hasTriggered = false;
    public GameObject MoveThing;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player") && !hasTriggered)
        {
            hasTriggered = true;
            StartCoroutine(MoveObject());
        }
    }

    private IEnumerator MoveObject()
    {
        // The start is read when the coroutine begins, so the legs are measured from where the
        // object is at trigger time.
        Vector3 originalPos = MoveThing.transform.position;
        Vector3 targetUp = originalPos + Vector3.up * moveDistance;

        float elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // This is a linear Lerp. The loop stops before t reaches 1, so each leg ends with a
            // snap onto its target.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetUp, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetUp;

        yield return new WaitForSeconds(decayDuration);

        // Read again after the pause, so anything that moved the object during the wait shifts the
        // remaining legs.
        Vector3 newPos = MoveThing.transform.position;
        Vector3 targetLeft = newPos + Vector3.left * moveDistance;

        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            MoveThing.transform.position = Vector3.Lerp(newPos, targetLeft, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetLeft;

        Vector3 targetDown = targetLeft + Vector3.down * moveDistance;
        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            MoveThing.transform.position = Vector3.Lerp(targetLeft, targetDown, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetDown;
    }
}
