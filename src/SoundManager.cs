using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static AudioClip clacksound;
    /// <summary>
    /// Static so PlaySound can be called without a reference; it stays null until Start has run.
    /// </summary>
    static AudioSource audioSrc;
    // Start is called before the first frame update
    void Start()
    {
        clacksound = Resources.Load<AudioClip>("clack");
        audioSrc = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public static void PlaySound(string clip)
    {
        if(clip == "clack")
        {
            audioSrc.PlayOneShot(clacksound);
        }
    }
}
