/*
 * Base for windows: setWindowState shows or hides the object, then runs the matching init or clear
 * hook.
 */
using UnityEngine;

public class WindowFather : MonoBehaviour
{
    protected ResourceSvc ressvc;

    public void setWindowState(bool state)
    {

        // The object is toggled only when its state changes, but the hook runs on every call.
        if (gameObject.activeSelf != state)
        {
            gameObject.SetActive(state);
        }

        if (state)
        {
            InitWindow();
        }
        else
        {
            clearWindow();
        }
    }
    protected virtual void InitWindow()
    {
        ressvc = ResourceSvc.Instance;
    }
    protected virtual void clearWindow()
    {
        ressvc = null;
    }
}
