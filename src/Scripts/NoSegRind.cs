/*
 * Styles the scene for the NoSegRind character and swaps the player's crowd bases for a single
 * special one. Unlike the other characters here, it leaves IsSpecialcharacter false. Start caches
 * the Player, SoundManager and Gameplay from the main camera. GameStarted then starts the
 * background track and an idle-sound loop that IsAnimPlaying silences during CharacterAnim.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoSegRind : MonoBehaviour
{

    public AudioClip Idle1;
    public AudioClip Idle2;
    public AudioClip Look;
    public AudioClip Crash;

    public AudioClip CrowdPass;
    bool IsAnimPlaying = false;
    Gameplay gp;
    Player plyr;
    SoundManager SM;


    void Start()
    {
        GameConstant.IsSpecialcharacter = false;
        plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
        SM = Camera.main.GetComponentInChildren<SoundManager>();
        gp = Camera.main.GetComponent<Gameplay>();
        gp.WaterBaseMaterial.color = new Color32(58, 39, 39, 255);
        gp.SendMessage("ChangeWavesColor");
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 79, 0, 255);
        gp.L2RLight.intensity = 0.8f;
        // L2RLightAngle is turned off, while R2LLightAngle only gets a new color, so its enabled
        // state is left as it was.
        gp.L2RLightAngle.enabled = false;
        gp.R2LLightAngle.color = new Color32(20, 125, 200, 255);
        gp.R2LLightAngle.intensity = 0.9f;
        gp.WaterBaseMaterial.color = new Color32(40, 20, 20, 255);
        SM.PlayerCamLookSound = Look;

        
        // To Insert Crowbases Of SPecial Character  
        plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[2];
        // Needs CrowdBase to hold at least three entries and CrowdBasesSpecial at least three
        // meshes, or the indexing throws.
        plyr.CrowdBase[0].transform.localPosition = new Vector3(-1.09f,-0.37f,1.68f);
        // Kills any HOTween tweens on this transform so they cannot move it away from the position
        // just set.
        Holoville.HOTween.HOTween.Kill(plyr.CrowdBase[0].transform);
        Destroy(plyr.CrowdBase[1]);
        Destroy(plyr.CrowdBase[2]);
        Boat.IsChinese = true;
        animation.Play("LookingFront");
    }


    void CharacterSound()
    {
        if (!IsAnimPlaying && !Player.IsGameOver)
        {
            if (Random.Range(1, 3) < 2)
            {
                SM.SendMessage("PlayCharSound", Idle1);
            }
            else
            {
                SM.SendMessage("PlayCharSound", Idle2);
            }
        }
        // Int Range(3, 5) gives 3 or 4, so idle sounds recur every 3 or 4 s, much faster than the
        // other characters.
        Invoke("CharacterSound", Random.Range(3, 5));
    }


    void GameStarted()
    {
        SM.SendMessage("PlayChineseBG");
        Invoke("CharacterSound", Random.Range(3, 5));
    }


    IEnumerator<WaitForSeconds> CharacterAnim()
    {
        SM.SendMessage("PlayCameraLookSound", 1);
        IsAnimPlaying = true;
        float animLength = animation["LookingCamera"].length;
        // At speed 0.2 the clip runs five times its length, so a 1 s clip takes 5 s.
        animation["LookingCamera"].speed = 0.2f;
        animation.Play("LookingCamera");

        yield return new WaitForSeconds(animLength + 1f);

        animation["LookingCamera"].speed = -0.2f;
        animation["LookingCamera"].time = animLength;
        animation.Play("LookingCamera");
        yield return new WaitForSeconds(1f);
        IsAnimPlaying = false;
        tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
    }

    void PlayerCollided()
    {
        // Snaps the pose back to LookingFront at once, then stops the voice 0.3 s later.
        animation.Play("LookingFront");
        Invoke("StopBGSound", 0.3f);
    }


    void StopBGSound()
    {
        SM.SendMessage("StopVoice");
    }
}
