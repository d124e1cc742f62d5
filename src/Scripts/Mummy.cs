/*
 * Styles the scene for the Mummy character and runs its sounds and camera-look animation. Start
 * caches the SoundManager and Gameplay found on the main camera, which every later method uses,
 * and recolors the water and three lights. GameStarted then begins a self-rescheduling idle-sound
 * loop, which IsAnimPlaying mutes while the look animation runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mummy : MonoBehaviour
{

    public AudioClip Idle1;

    public AudioClip Idle2;

    public AudioClip Look;

    public AudioClip Crash;

    public AudioClip CrowdPass;

    /// <summary>
    /// Set only by CharacterAnim: true from the start of the look until the reverse playback is
    /// started.
    /// </summary>
    bool IsAnimPlaying = false;

    Gameplay gp;

    SoundManager SM;

    void Start()
    {
        GameConstant.IsSpecialcharacter = true;
        Boat.ShoudDestroyBoat = true;
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.SendMessage("ShowSand");
        gp.SendMessage("ChangeWavesColor");
        gp.WaterBaseMaterial.color = new Color32(40, 20, 20, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(048, 63, 212, 255);
        gp.L2RLight.intensity = 0.8f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(20, 125, 200, 255);
        gp.L2RLightAngle.intensity = 0.9f;
        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 255, 255, 255);
        gp.R2LLightAngle.intensity = 0.3f;
        SM.PlayerCamLookSound = Look;
        animation.Play("LookingFront");
    }


    void CharacterSound()
    {
        if (!IsAnimPlaying && !Player.IsGameOver)
        {
            // Random.Range with ints excludes the upper bound, so this yields 1 or 2 and each clip
            // is picked half the time.
            if (Random.Range(1, 3) < 2)
            {
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }
        // Reschedules even when nothing played, so the loop never ends on its own; the next call
        // comes 5 to 14 whole seconds later.
        Invoke("CharacterSound", Random.Range(5, 15));
    }


    void GameStarted()
    {
        SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
        Invoke("CharacterSound", Random.Range(10, 20));
    }


    IEnumerator<WaitForSeconds> CharacterAnim()
    {
        SM.SendMessage("PlayCameraLookSound", 0.4f);
        IsAnimPlaying = true;
        float animLength = animation["LookingCamera"].length;
        yield return new WaitForSeconds(0.4f);
        // At speed 0.1 the clip lasts ten times its length, which the wait below matches; a 2 s
        // clip plays over 20 s.
        animation["LookingCamera"].speed = 0.1f;
        animation.Play("LookingCamera");
        yield return new WaitForSeconds(animLength * 10f);
        animation["LookingCamera"].speed = -0.1f;
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");
        IsAnimPlaying = false;
        yield return new WaitForSeconds(animLength);
        animation.Play("LookingFront");
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }

    void PlayerCollided()
    {
        Invoke("StopBGSound", 0.3f);
    }


    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
