/*
 * PlaySound picks clips[(int)type], so eatJewel (0) plays the first clip; a shorter array throws.
 */
using UnityEngine;

public enum SoundType
{
    eatJewel,
}

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource audioSource;
    public AudioClip[] clips; //按SoundType的顺序

    void Awake()
    {
        Instance = this;
    }

    public void PlaySound(SoundType type)
    {
        audioSource.PlayOneShot(clips[(int)type]);
    }
}
