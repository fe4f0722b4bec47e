/*
 * On the first player entry, plays a sound and slides a linked object moveDistance units left over
 * moveDuration seconds, then snaps it onto the target. The defaults move it 20 units in 0.1 s,
 * which at 60 fps is about 3.3 units per frame over roughly six frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event90_4 : MonoBehaviour
{
    public float moveDistance = 20f;
    public float moveDuration = 0.1f;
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
        // Fixed at trigger time, so the leg always spans exactly moveDistance.
        Vector3 targetLeft = originalPos + Vector3.left * moveDistance;

        float elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // The loop exits before the fraction reaches 1, so a snap onto the target follows it.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetLeft, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetLeft;
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        
    }
}
