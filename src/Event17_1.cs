/*
 * On each player entry, plays a sound and starts pulling a linked object toward the target
 * object's position, which is read fresh every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Event17_1 : MonoBehaviour
{
    public GameObject moveThing;
    public GameObject target;
    public float moveDuration;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            SoundManager.Ins.PlaySFX(SoundManager.Ins.bounce);
            StartCoroutine(MoveThing());
        }
    }

    private IEnumerator MoveThing()
    {
        float elapsedTime = 0f;
        while (elapsedTime < moveDuration)
        {
            float t = elapsedTime / moveDuration;
            // Lerps from the current position with a growing t, so each frame closes a larger
            // share of the remaining gap: at t = 0.5, half of what is left is covered that frame.
            moveThing.transform.position = Vector3.Lerp(moveThing.transform.position, target.transform.position, t);
            yield return null;
            elapsedTime += Time.deltaTime;
        }
    }
}
