/*
 * Keeps the last ResourceSvc to wake in the static Instance, which AddComponent sets by running
 * Awake.
 */
using UnityEngine;

public class ResourceSvc : MonoBehaviour
{
    public static ResourceSvc Instance;

    private void Awake()
    {
        Instance = this;
    }
}
