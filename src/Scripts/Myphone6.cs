/*
 * Styles the scene for the Myphone6 character and plays its camera-look effect. Start caches the
 * SoundManager and Gameplay from the main camera and recolors the water and lights. CharacterAnim
 * picks a look sound and plays the clip forward and then back. It also vibrates and shows the
 * Glowing sprite while FlashScreen toggles the sprite's alpha every 0.2 s.
 */
using System.Collections.Generic;
using UnityEngine;

public class Myphone6 : MonoBehaviour
{

    public AudioClip Idle1;
    public AudioClip Idle2;
    public AudioClip Look1;
    public AudioClip Look2;
    public AudioClip Crash;

    public AudioClip CrowdPass;

    Gameplay gp;

    SoundManager SM;

    public tk2dSprite Glowing;


    void Start()
    {
        GameConstant.IsSpecialcharacter = true;
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();

        gp.SendMessage("ChangeWavesColor");
        gp.WaterBaseMaterial.color = new Color32(10, 185, 255, 255);
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(124, 84, 072, 255);
        gp.L2RLight.intensity = 0.4f;
        gp.L2RLightAngle.enabled = true;
        gp.L2RLightAngle.color = new Color32(0, 0, 0, 255);
        gp.L2RLightAngle.intensity = 0.3f;
        gp.R2LLightAngle.enabled = true;
        gp.R2LLightAngle.color = new Color32(128, 110, 092, 255);
        gp.R2LLightAngle.intensity = 0.55f;
    }


    void GameStarted()
    {
        SM.SendMessage("playMcCrshpdLzCtMPhnSktyft");
    }


    IEnumerator<WaitForSeconds> CharacterAnim()
    {
        // Range(1, 3) gives 1 or 2, so Look1 and Look2 are equally likely; the chosen clip is
        // stored on SM before PlayCameraLookSound is sent.
        if (Random.Range(1, 3) < 2)
        {
            SM.PlayerCamLookSound = Look1;
        }
        else
        {
            SM.PlayerCamLookSound = Look2;
        }
        SM.SendMessage("PlayCameraLookSound", 1);
        float animLength = animation["LookingCamera"].length;
        animation["LookingCamera"].speed = 0.6f;
        animation.Play("LookingCamera");
        // Vibration follows the sound setting, so muting sound also stops it.
        if (GameConstant.IsSoundEnabled)
            Handheld.Vibrate();
        Glowing.gameObject.SetActive(true);
        // Flashing starts at once and keeps running after Glowing is hidden; only the CancelInvoke
        // below stops it.
        InvokeRepeating("FlashScreen", 0f, 0.2f);
        yield return new WaitForSeconds(animLength + 0.3f);
        Glowing.gameObject.SetActive(false);
        animation["LookingCamera"].speed = -0.6f;
        // A negative speed starting from time animLength plays the clip backward from its end.
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");
        yield return new WaitForSeconds(animLength + 1f);
        CancelInvoke("FlashScreen");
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


    void FlashScreen()
    {
        // Switches alpha between 0 and 150 on each call, so at a 0.2 s repeat one on/off cycle
        // takes 0.4 s.
        if (Glowing.color.a != 0)
        {
            Glowing.color = new Color32(90, 225, 255, 0);
        }
        else
        {
            Glowing.color = new Color32(90, 225, 255, 150);
        }
    }

}
