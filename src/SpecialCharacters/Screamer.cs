/*
 * Turns the scene into a dark, ghostly setting for this character and replaces the sound manager's
 * crowd, crash and camera-look clips with its own. Start also swaps the crowd-base meshes,
 * detaches the ghost figures into world space with random character meshes, and pins a mask to the
 * camera. GameStarted sets the ghosts drifting and the model bobbing in endless tweens.
 * CharacterAnim sweeps the mask toward the camera during the look, and PlayerCollided fades two
 * ghost parts out through repeated Disappear calls.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Screamer : MonoBehaviour 
{
	public	AudioClip	Screamer_Idle;
	public	AudioClip	Screamer_Look;
	public	AudioClip	Screamer_Crash;
	public	AudioClip	Screamer_CrowdPass;
	Gameplay			gp;
	Player				plyr;
    SoundManager        SM;
	public	Material				GhostMaterial;
	public	MeshRenderer[]			GhostParts;
	public	Transform[]				GhostCharacters;
	public	Transform				CharacterModel;
	public	Transform				GhostMask;
	
	// Use this for initialization
	void Start () 
	{
		GameConstant.IsSpecialcharacter	= true ;
		Boat.ShoudDestroyBoat = true ;
		
        gp = Camera.main.GetComponent<Gameplay>();
		gp.WaterBaseMaterial.color	= new Color32 (0, 231, 106, 255);
		gp.SendMessage("ShowGreenery");
        gp.L2RLight.enabled = true;
        gp.L2RLight.color = new Color32(255, 79, 0, 255);
        gp.L2RLight.intensity = 0.8f;
        // Only the angled left-to-right light is switched off; the right-to-left light is
        // recolored but keeps whatever enabled state it already had.
        gp.L2RLightAngle.enabled = false;
        gp.R2LLightAngle.color = new Color32(20, 125, 200, 255);
        gp.R2LLightAngle.intensity = 0.9f;
		
		// This overrides the green water color set a few lines above, so the dark red-brown value
		// is the one that remains.
		gp.WaterBaseMaterial.color	= new Color32 (40, 20, 20, 255);


		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>() ;
        SM = Camera.main.GetComponentInChildren<SoundManager>();
		Player.ShouldNotExplode = true ;
		SM.CrowdCheer = Screamer_CrowdPass ;
		
		SM.PlayerCamLookSound = Screamer_Look;
		SM.CrashMain	= Screamer_Crash;
		
		// Any running HOTween tweens on each crowd base are killed right after its mesh swap, so
		// they cannot move the bases away from the positions set here. Bases 1 and 2 share the
		// second special mesh.
		plyr.CrowdBase[0].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[0] ;
		HOTween.Kill(plyr.CrowdBase[0].transform);
		plyr.CrowdBase[1].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[1] ;
		HOTween.Kill(plyr.CrowdBase[1].transform);
		plyr.CrowdBase[1].transform.localPosition = new Vector3(0,0.48f,-0.125f);
		plyr.CrowdBase[2].GetComponent<MeshFilter>().mesh = gp.CrowdBasesSpecial[1] ;
		HOTween.Kill(plyr.CrowdBase[2].transform);
		plyr.CrowdBase[2].transform.localPosition = new Vector3(0.366f,0.48f,0.167f);

		// Setting parent to null lets each ghost move in world space, independent of this
		// character. The random index stays in range because the integer Random.Range excludes
		// Count, but an empty model list would make the lookup throw.
		foreach(Transform i in GhostCharacters)
		{
			i.parent = null ;
			i.GetComponent<MeshFilter>().mesh = Splash.CharactersModel[Random.Range(0,Splash.CharactersModel.Count)];
		}

		// Parenting to the camera with zeroed local position and rotation makes the mask follow
		// the view.
		GhostMask.parent = Camera.main.transform;
		GhostMask.localPosition = new Vector3(0,0,0);
		GhostMask.localRotation = Quaternion.Euler(new Vector3(0,0,0));
	}
	
	void GameStarted()
	{
		SM.SendMessage("playZmSkltonScrmrSkatnMumyScarBG");
		// Each ghost drifts 6 units left of where it starts, relative to that point, then jumps
		// back and repeats forever. The differing 6 to 9 second durations keep the ghosts out of
		// step, and this needs at least five entries in GhostCharacters.
		HOTween.To(GhostCharacters[0].transform,7, new TweenParms().Prop("localPosition", new PlugVector3X(-6),true).Ease(EaseType.Linear).Loops(-1,LoopType.Restart));
		HOTween.To(GhostCharacters[1].transform,6, new TweenParms().Prop("localPosition", new PlugVector3X(-6),true).Ease(EaseType.Linear).Loops(-1,LoopType.Restart));
		HOTween.To(GhostCharacters[2].transform,8, new TweenParms().Prop("localPosition", new PlugVector3X(-6),true).Ease(EaseType.Linear).Loops(-1,LoopType.Restart));
		HOTween.To(GhostCharacters[3].transform,7, new TweenParms().Prop("localPosition", new PlugVector3X(-6),true).Ease(EaseType.Linear).Loops(-1,LoopType.Restart));
		HOTween.To(GhostCharacters[4].transform,9, new TweenParms().Prop("localPosition", new PlugVector3X(-6),true).Ease(EaseType.Linear).Loops(-1,LoopType.Restart));
		// The model rises 0.05 units and sinks back each second in an endless yoyo.
		HOTween.To(CharacterModel,1, new TweenParms().Prop("localPosition", new PlugVector3Y(0.05f),true).Ease(EaseType.Linear).Loops(-1,LoopType.Yoyo));
	}
	
	IEnumerator CharacterAnim()
	{
		SM.SendMessage("PlayCameraLookSound",1);
		// The mask starts 10 units in front of the camera and moves to the absolute local z of -1
		// over 0.8 s.
		GhostMask.localPosition = new Vector3(0,0,10);
		HOTween.To(GhostMask.transform,0.8f, new TweenParms().Prop("localPosition", new PlugVector3Z(-1),false).Ease(EaseType.Linear));
		float animLength = animation["LookingCamera"].length;
		animation["LookingCamera"].speed = 0.6f;
		animation.Play("LookingCamera");
		
		yield return new WaitForSeconds(animLength + 0.5f);
		
		animation["LookingCamera"].speed = -0.5f;
		animation["LookingCamera"].time = animLength ;
		animation.Play("LookingCamera");

		yield return new WaitForSeconds(animLength + 0.5f);
		
		animation.Play("LookingFront");
		tk2dCamera.Instance.SendMessage("ScheduleNextAnim");
	}
	
	void PlayerCollided()
	{
		GhostParts[0].material = GhostMaterial;
		GhostParts[1].material = GhostMaterial;
		// Starting at once and repeating every 0.2 s, Disappear lowers alpha by 0.1 per call. From
		// an alpha of 1, the tenth call, about 1.8 s in, drops it below 0.03 and ends the repeats.
		InvokeRepeating("Disappear",0,0.2f);
		Invoke("StopBGSound",0.3f);
	}
	
	void StopBGSound () {
	
		SM.SendMessage("StopVoice");
	}

void Disappear()
{
	Color _color = GhostParts[0].material.color;
	_color.a -= 0.1f;
	GhostParts[0].renderer.material.color = _color;
	
	Color _color2 = GhostParts[1].material.color;
	_color2.a -= 0.1f;
	GhostParts[1].renderer.material.color = _color2;
	
	// Only the first part's alpha is checked, so both parts stop fading together.
	if(GhostParts[0].renderer.material.color.a < 0.03f)
	{
	CancelInvoke("Disappear");
	}
}
}
