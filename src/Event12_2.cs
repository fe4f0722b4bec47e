/*
 * Runs a one-time, three-leg move of a linked object when the player first enters the trigger: up
 * by moveDistance, a pause, right by moveDistance2, then down by moveDistance. The defaults give
 * up 2, right 3 and down 2, so the object ends 3 units right of its start after about 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event12_2 : MonoBehaviour
{
    public float moveDuration = 0.5f;
    public float moveDistance = 2f;
    public float moveDistance2 = 3f;
    public float decayDuration = 0.5f;
    /// <summary>
    /// Stays true after the first player entry, so the coroutine starts at most once.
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
        Vector3 originalPos = MoveThing.transform.position;
        Vector3 targetUp = originalPos + Vector3.up * moveDistance;

        float elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // The loop stops before t reaches 1, so the line after it snaps the object onto
            // targetUp.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetUp, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetUp;

        // The pause comes only between the first and second legs, and the third leg follows the
        // second at once.
        yield return new WaitForSeconds(decayDuration);

        Vector3 newPos = MoveThing.transform.position;
        Vector3 targetRight = newPos + Vector3.right * moveDistance2;

        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            MoveThing.transform.position = Vector3.Lerp(newPos, targetRight, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetRight;

        // Built from targetRight rather than the live position, because the line above has just
        // snapped the object there.
        Vector3 targetDown = targetRight + Vector3.down * moveDistance;
        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            MoveThing.transform.position = Vector3.Lerp(targetRight, targetDown, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetDown;
    }
}
