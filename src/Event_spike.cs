/*
 * On the first Player entry into this trigger, plays the wall trap sound and drops MoveThing by
 * moveDistance over moveDuration seconds.
 */
using System.Collections;
using UnityEngine;

public class Event_spike : MonoBehaviour
{
    private bool hasTriggered = false;

    public float moveDistance = 1.2f;
    public float moveDuration = 0.1f;
    public GameObject MoveThing;


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player") && !hasTriggered)
        {
            // Set before the coroutine starts, so later entries never repeat the drop.
            hasTriggered = true;

            StartCoroutine(MoveObject());
        }
    }

    IEnumerator MoveObject()
    {
        Vector3 originalPos = MoveThing.transform.position;
        Vector3 targetDown = originalPos + Vector3.down * moveDistance;

        float elapsed = 0f;

        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // With the defaults, at 0.05 s the fraction is 0.5 and MoveThing sits 0.6 units below
            // its start.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetDown, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        // Snaps exactly to the target, since a 0.1 s loop may last only a few frames and stop
        // short of it.
        MoveThing.transform.position = targetDown;

    }


    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
