/*
 * Fades the blur sprite's alpha to full over 0.35 seconds while the mouse is over this object's
 * collider, and back to zero on exit.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins.Core;


public class MouseHoverObject : MonoBehaviour {

	public tk2dSprite BlurImage;

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseEnter(){
		HOTween.To(BlurImage,0.35f,new TweenParms().Prop("color", new PlugColor(new Color32(255,255,255,255)),false).Ease(EaseType.Linear) );
	}
	void OnMouseExit(){
		HOTween.To(BlurImage,0.35f,new TweenParms().Prop("color", new PlugColor(new Color32(255,255,255,0)),false).Ease(EaseType.Linear) );
	}
}
