/*
 * On the first Player entry into this trigger, plays the wall trap sound and slides MoveThing left
 * by moveDistance over moveDuration seconds.
 */
using System.Collections;
using UnityEngine;

public class Event_Y2_1 : MonoBehaviour
{
    private bool hasTriggered = false;

    public float moveDistance = 4f;
    public float moveDuration = 1f;
    public GameObject MoveThing;


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player") && !hasTriggered)
        {
            // Set before the coroutine starts, so later entries never restart the slide.
            hasTriggered = true;

            StartCoroutine(MoveObject());
        }
    }

    IEnumerator MoveObject()
    {
        Vector3 originalPos = MoveThing.transform.position;
        Vector3 targetLeft = originalPos + Vector3.left * moveDistance;

        float elapsed = 0f;

        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // With the defaults, at 0.5 s the fraction is 0.5 and MoveThing sits 2 units left of
            // its start.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetLeft, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        // The loop stops before the fraction reaches 1, so this snaps exactly to the target.
        MoveThing.transform.position = targetLeft;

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
