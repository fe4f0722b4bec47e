/*
 * On the first player entry, moves a linked object in two legs with a sound at each: up by
 * moveDistance over moveDuration1, a pause of decayDuration, then right by moveDistance2 over
 * moveDuration2. The defaults give a quick 2-unit rise in 0.2 s, a 0.5 s hold, then 9 units right
 * in 0.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event90 : MonoBehaviour
{
    public float moveDuration1 = 0.2f;
    public float moveDuration2 = 0.5f;
    public float moveDistance = 2f;
    public float moveDistance2 = 9f;
    public float decayDuration = 0.5f;
    /// <summary>
    /// Set before the coroutine starts and never reset, so the move runs once in the component's
    /// lifetime.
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
        while (elapsed < moveDuration1)
        {
            // The loop exits before t reaches 1, so each leg ends with a snap onto its target.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetUp, elapsed / moveDuration1);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetUp;

        yield return new WaitForSeconds(decayDuration);

        // Read after the pause, so the second leg starts wherever the object sits at that moment.
        Vector3 newPos = MoveThing.transform.position;
        Vector3 targetRight = newPos + Vector3.right * moveDistance2;

        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration2)
        {
            MoveThing.transform.position = Vector3.Lerp(newPos, targetRight, elapsed / moveDuration2);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetRight;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
