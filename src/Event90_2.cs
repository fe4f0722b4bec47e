using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event90_2 : MonoBehaviour
{
    public float moveDuration = 0.5f;
    public float moveDistance = 6f;
    public float moveDistance2 = 2f;
    public float decayDuration = 0.5f;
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

    /// <summary>
    /// The first leg goes left by moveDistance and the second goes down by moveDistance2. The
    /// defaults give 6 left, a 0.5 s pause, then 2 down, each leg over 0.5 s.
    /// </summary>
    private IEnumerator MoveObject()
    {
        Vector3 originalPos = MoveThing.transform.position;
        Vector3 targetLeft = originalPos + Vector3.left * moveDistance;

        float elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            // The loop stops short of t = 1, so the line after it snaps onto the target.
            MoveThing.transform.position = Vector3.Lerp(originalPos, targetLeft, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetLeft;

        yield return new WaitForSeconds(decayDuration);

        // The second leg starts from where the first leg actually stopped.
        Vector3 newPos = MoveThing.transform.position;
        Vector3 targetDown = newPos + Vector3.down * moveDistance2;

        elapsed = 0f;
        SoundManager.Ins.PlaySFX(SoundManager.Ins.walltrap);
        while (elapsed < moveDuration)
        {
            MoveThing.transform.position = Vector3.Lerp(newPos, targetDown, elapsed / moveDuration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        MoveThing.transform.position = targetDown;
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
