using UnityEngine;

/// <summary>
/// Plays the level's sound effects through the AudioSource on its object. The triggers reach it
/// through Ins, and the scene assigns the clips.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Ins;
    public AudioClip coin;
    public AudioClip walltrap;
    public AudioClip bounce;
    public AudioClip win;

    private void Awake()
    {
        Ins = this;
    }

    public void PlaySFX(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
