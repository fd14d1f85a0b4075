using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Game logo. logo plays animations and then after 3 seconds goes to Bootup scene.
/// </summary>
public class LogoScene : MonoBehaviour
{
    private AudioSource audioSource;

    [SerializeField]
    Animator animator;
    [SerializeField]
    AudioClip SOUND_FX_SANCTUM_LOGO;
    [SerializeField]
    AudioClip SOUND_FX_SANCTUM_LOGO2;

    private static readonly int HASH_ANIM_LOGO = Animator.StringToHash("anim_SanctumLogo");

    // Start is called before the first frame update
    IEnumerator Start()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.clip = SOUND_FX_SANCTUM_LOGO;

        // Waits a frame at a time until the clip's audio data is loaded, so the animation's sound
        // events do not fire before the logo sound can play.
        while (!audioSource.clip.isReadyToPlay)
        {
            yield return new WaitForEndOfFrame();
        }

        animator.Play(HASH_ANIM_LOGO);

        // The three seconds are counted from when the animation starts, not from scene load.
        yield return new WaitForSeconds(3.0f);

        SceneManager.LoadScene("Bootup", LoadSceneMode.Single);
    }

    /// <summary>
    /// Called as an animation event during the logo animation; the name must match the event.
    /// </summary>
    public void OnAnimPlaySound_Logo()
    {
        audioSource.PlayOneShot(SOUND_FX_SANCTUM_LOGO);
    }

    public void OnAnimPlaySound_Logo2()
    {
        audioSource.PlayOneShot(SOUND_FX_SANCTUM_LOGO2);
    }
}
