/*
 * Plays sound through three AudioSources: tunes loop on Music, while voices and effects play once
 * on Voice and Effects. The play methods pick a clip (a field, or the argument for PlayCharSound
 * and BlowShipHorn) and hand it to Play, which sets the clip and loop flag and starts the source.
 * Each source holds one clip, so a new call on a source cuts off what it was playing. The methods
 * are private, so outside this class they are reached by name.
 */
using UnityEngine;

// A child of the main camera: background music, the character's voice and the effects, by message.
public class SoundManager : MonoBehaviour {
	public AudioSource Music;
	public AudioSource Voice;
	public AudioSource Effects;

	// Written by the character scripts.
	public AudioClip PlayerCamLookSound;
	public AudioClip CrashMain;
	public AudioClip CrowdCheer;

	// Background tunes.
	public AudioClip MacBG, CrocBG, JonnyBG, BunnyBG, ZombieBG, SkatemanBG, RoyalBG, SportsBG, BallorinaBG, ChineseBG,
		A51BG, AstroNutBG, BabaBG, CowboyBG, XmasBG, AngelBG, ArabianBG, BadWeatherBG, LonnieBG, MadPirskateBG, NightBG, TribalBG;
	// Effects.
	public AudioClip BirdSound, OldManSound, CoinsPurchased, NewCharSound, StuntSound, PoleCrashSound, DrowningSound,
		CarSound, RewindSound, KingbowSound;

	/// <summary>
	/// Returning early leaves the source as it was, so a tune already looping keeps playing even
	/// after sound has been turned off.
	/// </summary>
	void Play (AudioSource source, AudioClip clip, bool loop) {
		if (!GameConstant.IsSoundEnabled || clip == null) {
			return; }
		source.clip = clip;
		source.loop = loop;
		source.Play();
	}
	void Tune (AudioClip clip) { Play(Music, clip, true); }
	/// <summary>
	/// All effects share one non-looping source, so PlayCarSound during PlayStuntSound cuts the
	/// stunt sound off.
	/// </summary>
	void Effect (AudioClip clip) { Play(Effects, clip, false); }

	/// <summary>
	/// Calling the tune that is already playing restarts it from the start.
	/// </summary>
	void playMcCrshpdLzCtMPhnSktyft () { Tune(MacBG); }
	void playCrcAntPgFreBG () { Tune(CrocBG); }
	void playJnnyChfPsycRckstrClbBG () { Tune(JonnyBG); }
	void playBunnieEggPoopudBG () { Tune(BunnyBG); }
	void playZmSkltonScrmrSkatnMumyScarBG () { Tune(ZombieBG); }
	void playSkatemanBitCrackheadBG () { Tune(SkatemanBG); }
	void playOlliRoyalKingBG () { Tune(RoyalBG); }
	void playSportsBG () { Tune(SportsBG); }
	void playBallorinaBG () { Tune(BallorinaBG); }
	void PlayChineseBG () { Tune(ChineseBG); }
	void playA51BG () { Tune(A51BG); }
	void playAstroNutBG () { Tune(AstroNutBG); }
	void playBabaBG () { Tune(BabaBG); }
	void playCowboyBG () { Tune(CowboyBG); }
	void playXmasBG () { Tune(XmasBG); }
	void PlayAngelBG () { Tune(AngelBG); }
	void PlayArabianBG () { Tune(ArabianBG); }
	void PlayBadWeatherBG () { Tune(BadWeatherBG); }
	void PlayLonnieBG () { Tune(LonnieBG); }
	void PlayMadPirskateBG () { Tune(MadPirskateBG); }
	void PlayNightBG () { Tune(NightBG); }
	void PlayTribalIdle () { Tune(TribalBG); }

	void PlayCharSound (AudioClip clip) {
		// Full volume is restored because PlayCameraLookSound leaves its own level on Voice. The
		// level is set even when Play then returns early.
		Voice.volume = 1f;
		Play(Voice, clip, false);
	}
	void PlayCameraLookSound (float volume) {
		Voice.volume = volume;
		Play(Voice, PlayerCamLookSound, false);
	}
	void StopVoice () {
		Voice.Stop();
	}

	void PlayBirdSound () { Effect(BirdSound); }
	void PlayOldManSound () { Effect(OldManSound); }
	void playCoinsPurchased () { Effect(CoinsPurchased); }
	void playNewCharSound () { Effect(NewCharSound); }
	void PlayStuntSound () { Effect(StuntSound); }
	void PlayPlayerCollide () { Effect(CrashMain); }
	void PlayPoleCrashSound () { Effect(PoleCrashSound); }
	void PlayDrowingSound () { Effect(DrowningSound); }
	void PlayCrowdSound () { Effect(CrowdCheer); }
	void PlayCarSound () { Effect(CarSound); }
	void playRewindSound () { Effect(RewindSound); }
	void PlayKingbowSound () { Effect(KingbowSound); }
	void BlowShipHorn (AudioClip clip) { Effect(clip); }

	void VolumeDown () { Music.volume = 0.3f; }
	void VolumeUp () { Music.volume = 1f; }
	/// <summary>
	/// Both fades set the level at once. FadeOutSound mutes the tune without stopping it, so
	/// FadeInSound brings it back at the point it has reached.
	/// </summary>
	void FadeInSound () { Music.volume = 1f; }
	void FadeOutSound () { Music.volume = 0f; }
}
