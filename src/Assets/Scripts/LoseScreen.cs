/*
 * On each enable, fills the three texts from HUD2.Score and GameConstant.HighScore. The first time
 * EasterEggCharacter names a character not yet flagged in GameConstant, it flags that character,
 * adds the Splash easter-egg object of that name to Splash.UnlockedCharacters and shows "<name>
 * unlocked!". Retry reloads the Gameplay scene.
 */
using UnityEngine;

// The lose screen HUD2 shows at the end of a run: scores, an easter egg character won, retry.
public class LoseScreen : MonoBehaviour {
	public static string EasterEggCharacter = string.Empty;

	public tk2dTextMesh ScoreText;
	public tk2dTextMesh HighScoreText;
	public tk2dTextMesh UnlockedText;

	void OnEnable () {
		ScoreText.text = HUD2.Score.ToString();
		ScoreText.Commit();
		HighScoreText.text = GameConstant.HighScore.ToString();
		HighScoreText.Commit();
		UnlockedText.text = string.Empty;
		// Later enables with the same name leave UnlockedText empty, since the flag is already
		// set.
		if (!string.IsNullOrEmpty(EasterEggCharacter) && !GameConstant.GetBool(EasterEggCharacter)) {
			GameConstant.SetBool(EasterEggCharacter, true);
			if (Splash.EasterEggsCharacters != null) {
				foreach (GameObject ch in Splash.EasterEggsCharacters) {
					if (ch.name == EasterEggCharacter && !Splash.UnlockedCharacters.Contains(ch)) {
						Splash.UnlockedCharacters.Add(ch); } } }
			UnlockedText.text = EasterEggCharacter + " unlocked!";
		}
		UnlockedText.Commit();
		GameConstant.IsTutLoseScreenShown = true;
	}

	void Retry () {
		Application.LoadLevel("Gameplay");
	}
}
