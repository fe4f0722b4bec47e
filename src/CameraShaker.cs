/*
 * Shakes this object's local position around the spot it held at Awake, reached through a static
 * Instance. Each ShakeOnce call stops any running shake and starts a new one, and the position is
 * put back when the shake ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraShaker : MonoBehaviour
{
    public static CameraShaker Instance;
    private Vector3 originalPos;
    private float shakeDuration;
    private float shakePower;

    private void Awake()
    {
        Instance = this;
        originalPos = transform.localPosition;
    }

    public void ShakeOnce(float duration, float power, float inTime, float outTime)
    {
        shakeDuration = duration;
        shakePower = power;
        StopAllCoroutines();
        StartCoroutine(ShakeRoutine(inTime, outTime));
    }

    private IEnumerator ShakeRoutine(float inTime, float outTime)
    {
        float elapsed = 0f;
        while (elapsed < shakeDuration)
        {
            Vector3 shakePos = originalPos + Random.insideUnitSphere * shakePower;
            // At 60 fps the factor is about 0.05, so each frame moves about 5% of the way toward a
            // new random point.
            transform.localPosition = Vector3.Lerp(transform.localPosition, shakePos, Time.deltaTime * 3f);
            elapsed += Time.deltaTime;
            yield return null;
        }
        transform.localPosition = originalPos;
    }
}
