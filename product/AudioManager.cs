using UnityEngine;

public enum MusicType
{
    Click
}

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;

    // One clip a MusicType, in the enum's order, given by the scene.
    public AudioClip[] clips;
    private AudioSource audioSource;

    private void Awake()
    {
        Instance = this;
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySound(MusicType type)
    {
        audioSource.PlayOneShot(clips[(int)type]);
    }
}
