/*
 * Plays skateboard stunts as HOTween animations on the player's character and skateboard. Start
 * follows the main camera's Gameplay component to the Player component and caches its Character
 * and Skateboard objects, which DoStunt then animates. DoStunt maps an integer ID from 1 to 29 to
 * a stunt name, stored in the static StuntName, and to a set of tweens that all start in the same
 * call and are put in sequence only by their Delay values. Each branch hooks exactly one of its
 * tweens with OnComplete, which sends StuntIsOver to the tk2dCamera instance's GameObject when
 * that tween ends.
 */
using System;
using Holoville;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using UnityEngine;
using Random=UnityEngine.Random;

public class Stunts : MonoBehaviour {
	/// <summary>
	/// Read only in Start to reach Character and Skateboard; no other member uses it.
	/// </summary>
	Player plyr;
	/// <summary>
	/// Both this and Skateboard are animated only through localPosition and localRotation, so every
	/// height and angle below is measured in their parents' local space.
	/// </summary>
	GameObject Character;
	GameObject Skateboard;
	
	/// <summary>
	/// Unity runs this once before the first Update; DoStunt dereferences Character and Skateboard,
	/// so a stunt started before Start has run would hit null references.
	/// </summary>
	void Start(){
		// Needs Camera.main to carry a Gameplay component whose Player object has a Player
		// component; if any link in this chain is missing, the lookup throws here and both fields
		// stay null.
		plyr = Camera.main.GetComponent<Gameplay>().Player.GetComponent<Player>();
		Character=plyr.Character;
		Skateboard=plyr.Skateboard;
	}
	
	/// <summary>
	/// Static, so every Stunts instance shares it and it holds the name from the most recent
	/// DoStunt call that matched an ID; nothing here clears it when a stunt ends.
	/// </summary>
	public static string StuntName;
	
	/// <summary>
	/// All tweens of a stunt are created at once; their timing comes only from duration, loop count
	/// and Delay, counted in unscaled seconds because every tween uses TimeScaleIndependentUpdate,
	/// so stunts still play when Time.timeScale changes. Prop(..., true) offsets from the current
	/// value, Prop(..., false) targets an absolute local value, so the closing rotations to
	/// Euler(0,0,0) return objects to identity whatever angle they reached. An ID outside 1 to 29
	/// matches no branch: no tween starts, StuntName keeps its old value and StuntIsOver is never
	/// sent. After 13 the branches are not in ID order.
	/// </summary>
	void DoStunt(int StuntID){
		if(StuntID==1){
			StuntName="Flat Jump";
			// Every stunt starts with this jump: PlugVector3Y changes only Y, by 0.5 relative to
			// the current height, and Loops(2, Yoyo) plays up then back down, so 0.2 s per leg
			// gives 0.4 s in total and the character lands at its starting height.
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The board rises 0.48, 0.02 less than the character, and lands at the same 0.4 s;
			// that landing sends StuntIsOver.
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.48f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==2){
			StuntName="Silly Nollie";
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Absolute target with Yoyo: the board tilts to -20 degrees about Z and the second leg
			// returns it to the rotation it had before this tween, not necessarily to identity.
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,-20f),false).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==3){
			StuntName="Hop Shuv";
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// No Loops, so one 0.2 s leg turns the board 359 degrees about Y from its current
			// rotation; the absolute reset below closes the remaining angle.
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Starts at 0.1 s while the spin is still running and ends at 0.16 s; StuntIsOver is
			// tied to it, so it is sent while the 0.4 s jump tweens are still in the air.
			HOTween.To(Skateboard.transform,0.06f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.1f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==4){
			StuntName="Clever Kickflip";
			// A 0.1 s leg makes this the shortest character jump, up and down in 0.2 s, while the
			// board's flip below runs from 0.1 s to 0.3 s.
			HOTween.To(Character.transform,0.1f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(359f,0f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Delay(0.1f));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The reset runs from 0.6 s to 0.63 s, after the flip and both jumps have ended, and
			// sends StuntIsOver.
			HOTween.To(Skateboard.transform,0.03f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==5){
			StuntName="Style Flip";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// 719 degrees relative about X is one degree short of two full flips, spread over the
			// whole 0.6 s of the jump.
			HOTween.To(Skateboard.transform,0.6f,new TweenParms().Prop("localRotation",Quaternion.Euler(719f,0f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Starts at 0.6 s, as the flip and jumps end, and ends the stunt at 0.7 s.
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==6){
			StuntName="Cross Flip";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Flips on X and Z at once and is delayed to run from 0.1 s to 0.7 s, so its last 0.1
			// s overlaps the 0.6 s to 0.7 s reset on the same property.
			HOTween.To(Skateboard.transform,0.6f,new TweenParms().Prop("localRotation",Quaternion.Euler(359f,0f,359f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Delay(0.1f));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Yoyo));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==7){
			StuntName="Three 60";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Character and board spin together from 0.1 s to 0.7 s; both resets start at 0.6 s,
			// but the character's lasts until 0.9 s while StuntIsOver comes from the board's reset
			// at 0.7 s.
			HOTween.To(Character.transform,0.6f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.EaseOutExpo).Delay(0.1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.6f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.EaseOutExpo).Delay(0.1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==8){
			StuntName="Sweet Flip";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// This 0.8 s spin on X and Y outlasts the 0.6 s jumps and overlaps the reset, which
			// starts at 0.6 s and sends StuntIsOver at 0.7 s.
			HOTween.To(Skateboard.transform,0.8f,new TweenParms().Prop("localRotation",Quaternion.Euler(359f,359f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==9){
			StuntName="Tornado Flip";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Incremental loops add the change again on each loop instead of reversing, so two 0.3
			// s loops turn the board 718 degrees in 0.6 s; Linear ease keeps the turn rate even
			// within each loop.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).Loops(2,LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Waits until 0.8 s, after the spin and both jumps have ended, and finishes the stunt
			// at 0.9 s.
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.8f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==10){
			StuntName="Boneless Grab";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Tilts the character to -80 degrees about Z and back, running from 0.1 s to 0.7 s; it
			// ends after the 0.6 s jumps and carries StuntIsOver.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,-80f),false).Ease(EaseType.Linear).Delay(0.1f).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==11){
			StuntName="Windmill";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.45f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// One 359-degree roll about Z in 0.3 s, followed by the absolute reset from 0.3 s to
			// 0.6 s; the board rises 0.45 here, 0.05 less than the character.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,359f),true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==12){
			StuntName="Back Grab";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Timed like the ID 10 branch but tilting to +80 degrees about Z, the opposite side.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,80f),false).Ease(EaseType.Linear).Delay(0.1f).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==13){
			StuntName="Reverse Ping pong";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The board rises only 0.36, so at the peak it sits 0.14 lower relative to the
			// character than at rest.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.36f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Absolute 270 degrees about Y for both objects over 0.3 s, then absolute resets from
			// 0.3 s to 0.6 s; StuntIsOver hangs on the character's reset, which ends together with
			// the board's.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==23){
			StuntName="Lock Pop Flip";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// A relative half turn, so the angle reached depends on the starting rotation, while
			// the resets from 0.3 s to 0.6 s are absolute and return both to identity.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==16){
			StuntName="Ping pong";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.36f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// A relative quarter turn about Y, timed like the ID 23 branch, with the board rising
			// 0.36 as in the ID 13 branch.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==26){
			StuntName="Show Off";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Restart loops go back to the starting rotation before the second 0.3 s turn, so two
			// 359-degree turns run back to back over 0.6 s; the absolute resets then run from 0.6
			// s to 0.9 s.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Restart));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Restart));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==17){
			StuntName="Fake Fall";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The board rises the full 0.5 here, matching the character, so their height
			// difference stays constant through the jump.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Both lean to the absolute Euler(45,45,0) over 0.3 s and hold it until the resets run
			// from 0.6 s to 0.8 s.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(45f,45f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(45f,45f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==15){
			StuntName="Tik Tok";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The board swings to -45 degrees from 0 to 0.1 s, to +45 from 0.2 s to 0.3 s, then
			// back to identity from 0.6 s to 0.8 s; each is an absolute target.
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,-45f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,45f,0f),false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==19){
			StuntName="Disco Shake";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Character turns to -45 and board to +45 about Y, opposite ways, both delayed 0.2 s
			// and yoyoed back by 0.4 s; StuntIsOver is sent then, while the jumps run on to 0.6 s.
			HOTween.To(Character.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,-45f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Yoyo).Delay(0.2f));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,45f,0f),false).Ease(EaseType.Linear).Delay(0.2f).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==20){
			StuntName="Back Shake";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.4f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Two incremental 180-degree loops add up to a full 360-degree turn over 1.0 s; no
			// reset tween follows, and the turn ends at the character's starting angle.
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==21){
			StuntName="Cross Shake";
			// Longer 0.5 s legs make both jumps here last 1.0 s.
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.4f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// This relative 350-degree spin runs from 0 to 0.5 s, while the absolute -90 swing
			// below starts at 0.3 s, so two tweens drive the character's localRotation from 0.3 s
			// to 0.5 s.
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,350f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,-90f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Yoyo).Delay(0.3f));
			// The board swings to +90, opposite to the character, and back from 0.3 s to 0.9 s;
			// StuntIsOver is sent at 0.9 s, before the character's reset runs from 1.0 s to 1.1 s.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),false).Ease(EaseType.Linear).Loops(2,LoopType.Yoyo).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Character.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==22){
			StuntName="Triple Windmill";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.48f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Three 0.2 s loops with the default loop type repeat the 359-degree roll from 0 to
			// 0.6 s; the reset that starts at 0.3 s runs alongside the second half of it.
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,359f),true).Ease(EaseType.Linear).Loops(3).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==29){
			StuntName="11 Hundred";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Three incremental 359-degree loops give 1077 degrees in 0.6 s for both objects; the
			// resets follow from 0.8 s to 0.9 s.
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).Loops(3,LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).Loops(3,LoopType.Incremental).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.8f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.8f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
		}else if(StuntID==25){
			StuntName="Slo Mo";
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.45f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Four absolute 0.2 s steps at delays 0, 0.2, 0.4 and 0.6 move both objects through
			// 90, 180, 270 and back to 0 degrees about Y, ending at 0.8 s inside the 1.0 s jump.
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),false).Ease(EaseType.Linear).Delay(0.2f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.Linear).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.Linear).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==27){
			StuntName="Wind Kiss";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The character spins about Y while the board flips about X, each 359 degrees over 0.3
			// s.
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,359f,0f),true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(359f,0f,0f),true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// Returns the board to zero from 0.3 s to 0.4 s; the character's reset waits until 0.6
			// s and ends the stunt at 0.9 s.
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",new Vector3(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(0.3f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.6f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==24){
			StuntName="Clock Tick";
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The character steps through 90, 180, 270 and 0 while the board steps through 270,
			// 180, 90 and 0, so they turn opposite ways; steps start every 0.25 s and the last
			// ends at 0.95 s.
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),false).Ease(EaseType.Linear).Delay(0.25f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,180f,0f),false).Ease(EaseType.Linear).Delay(0.25f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,270f,0f),false).Ease(EaseType.Linear).Delay(0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,90f,0f),false).Ease(EaseType.Linear).Delay(0.5f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.75f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.Linear).Delay(0.75f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==18){
			StuntName="Air Mop";
			HOTween.To(Character.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The character targets absolute -90 while the board turns relative -90, so they end
			// aligned only if the board starts at identity; both hold until the resets from 1.0 s
			// to 1.2 s.
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,-90f,0f),false).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,-90f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Character.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(1f).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.2f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Ease(EaseType.EaseOutExpo).Delay(1f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==14){
			StuntName = "Poormans Ollie";
			// 0.7 s legs give the longest jump here, 1.4 s; the board tilts to +20 about Z, the
			// mirror of the ID 2 branch, and StuntIsOver is sent when its rise lands at 1.4 s.
			HOTween.To(Character.transform,0.7f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.7f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,20f),false).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.7f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.36f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}else if(StuntID==28){
			StuntName="Upside Down";
			HOTween.To(Character.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.5f),true).Ease(EaseType.EaseOutExpo).Loops(2,LoopType.Yoyo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// A relative 180-degree flip about X over 0.3 s; the absolute reset from 0.4 s to 0.5
			// s rights the board before the 0.6 s jump ends.
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localRotation",Quaternion.Euler(180f,0f,0f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate));
			HOTween.To(Skateboard.transform,0.3f,new TweenParms().Prop("localPosition",new PlugVector3Y(0.46f),true).Ease(EaseType.EaseOutExpo).UpdateType(UpdateType.TimeScaleIndependentUpdate).Loops(2,LoopType.Yoyo));
			HOTween.To(Skateboard.transform,0.1f,new TweenParms().Prop("localRotation",Quaternion.Euler(0f,0f,0f),false).Delay(0.4f).UpdateType(UpdateType.TimeScaleIndependentUpdate).OnComplete(tk2dCamera.Instance.gameObject,"StuntIsOver"));
		}
	}
}
