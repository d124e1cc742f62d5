/*
 * Styles the scene for the Ollieonidas character and runs its sounds and a camera-look sequence
 * that ends by showing the Spear. Start detaches the Rain particles, caches the SoundManager and
 * Gameplay from the main camera, and recolors the water and lights. GameStarted starts the
 * background track and an idle loop that plays Idle2 every 5 to 14 s unless IsAnimPlaying is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class Ollieonidas : MonoBehaviour
{

    public AudioClip Idle1;

    public AudioClip Idle2;

    public AudioClip Look;

    public AudioClip Crash;

    public AudioClip CrowdPass;

    bool IsAnimPlaying = false;
    Gameplay gp;
    SoundManager SM;


    public GameObject Spear;


    void Start()
    {
        GameConstant.IsSpecialcharacter = true;
        Boat.ShoudDestroyBoat = true;
        // Unparenting leaves the rain in world space, so it no longer follows this object's
        // transform.
        Rain.transform.parent = null;

        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.SendMessage("ShowGreenery");
        gp.WaterBaseMaterial.color = new Color32(0, 231, 106, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 255, 255, 255);
        gp.L2RLight.intensity = 0.4f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(255, 195, 0, 255);
        gp.L2RLightAngle.intensity = 0.3f;
        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(255, 200, 125, 255);
        gp.R2LLightAngle.intensity = 0.55f;

        SM.PlayerCamLookSound = Look;
    }


    void CharacterSound()
    {
        if (!IsAnimPlaying && !Player.IsGameOver)
        {
            SM.SendMessage("PlayCharSound", Idle2);
        }
        Invoke("CharacterSound", Random.Range(5, 15));
    }


    void GameStarted()
    {
        SM.SendMessage("playOlliRoyalKingBG");
        // The first idle sound waits 15 to 24 whole seconds, since int Range excludes the upper
        // bound.
        Invoke("CharacterSound", Random.Range(15, 25));
    }

    public ParticleSystem Rain;


    IEnumerator<WaitForSeconds> CharacterAnim()
    {
        IsAnimPlaying = true;
        // Idle1 is used only here: CameraFlashAnim is sent, Idle1 plays 0.1 s later, and the look
        // sound follows after a further 0.4 s.
        gp.SendMessage("CameraFlashAnim");
        yield return new WaitForSeconds(0.1f);
        SM.SendMessage("PlayCharSound", Idle1);
        yield return new WaitForSeconds(0.4f);
        SM.SendMessage("PlayCameraLookSound", 1);
        float animLength = animation["LookingCamera"].length;
        animation["LookingCamera"].speed = 0.6f;
        animation.Play("LookingCamera");
        
        yield return new WaitForSeconds(animLength + 1f);

        // Nothing here deactivates the Spear again, so it stays active after the first look.
        Spear.SetActive(true);
        animation.Play("LookingFront");
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }

    void PlayerCollided()
    {
        animation.Stop();
        animation.Play("LookingFront");
        Invoke("StopBGSound", 0.3f);
    }


    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
