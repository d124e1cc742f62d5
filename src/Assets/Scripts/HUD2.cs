/*
 * Keeps the score and coin texts and runs the menu side of a run through messages. Start hides the
 * pause button and prints both counts; TapToPlay or TutStuntPerformed start the run by setting the
 * static flags shared with Gameplay and Player. Update then adds a point per 0.1 s, StuntIsOver
 * pays 3 coins, and GameIsOver stores a high score and shows the lose screen a second later. The
 * store messages swap the Menu for a shop and back.
 */
using UnityEngine;

// On the HUD camera (the tk2dCamera object): score, coins, tap to play, pause, stores and the end of a run.
public class HUD2 : MonoBehaviour {
	public static int Score;

	public tk2dTextMesh ScoreText;
	public tk2dTextMesh CoinsText;
	public GameObject Menu;
	public GameObject PauseButton;
	public GameObject PauseScreen;
	public GameObject GameOverScreen;
	public GameObject Store;
	public GameObject XmasStore;

	GameObject plyr;
	float scoreTime;

	void Awake () {
		Score = 0;
	}
	void Start () {
		// Camera.main must carry Gameplay, whose Player receives the HUD's messages.
		plyr = Camera.main.GetComponent<Gameplay>().Player;
		PauseButton.SetActive(false);
		UpdateCoins();
		ShowScore();
	}
	void Update () {
		if (!Gameplay.IsGameStarted || Player.IsGameOver) {
			return; }
		scoreTime += Time.deltaTime;
		// Points come in 0.1 s steps; 0.0999 allows for float drift, e.g. a deltaTime of 0.25
		// gives 2 points and keeps 0.05.
		while (scoreTime >= 0.0999f) {
			scoreTime -= 0.1f;
			Score++;
			// Every 100th point sends CelebrateMilestone to the player.
			if (Score % 100 == 0) {
				plyr.SendMessage("CelebrateMilestone"); } }
		ShowScore();
	}
	void ShowScore () {
		ScoreText.text = Score.ToString();
		ScoreText.Commit();
	}

	void TapToPlay () {
		if (!Gameplay.IsGameStarted) {
			StartRun(); }
	}
	void TutStuntPerformed () {
		GameConstant.IsTutOver = true;
		StartRun();
	}
	void StartRun () {
		Gameplay.IsGameStarted = true;
		Player.IsStuntReady = true;
		plyr.SendMessage("PlaySkateSound");
		Menu.SetActive(false);
		PauseButton.SetActive(true);
		ScheduleNextAnim();
	}

	void StuntIsOver () {
		Player.IsPerformingStunt = false;
		Player.IsStuntReady = true;
		Player.TotalStuntsPerformed++;
		GameConstant.TotalCoins += 3;
		plyr.SendMessage("GiveStuntCoin");
		UpdateCoins();
		PauseButton.SetActive(!Player.IsGameOver);
	}
	void HidePauseButton () {
		PauseButton.SetActive(false);
	}
	void PauseGame () {
		if (!Gameplay.IsGameStarted || Player.IsGameOver) {
			return; }
		Time.timeScale = 0f;
		plyr.SendMessage("PauseSkateSound", true);
		PauseScreen.SetActive(true);
	}
	void ResumeGame () {
		if (!Gameplay.IsGameStarted || Player.IsGameOver) {
			return; }
		Time.timeScale = 1f;
		plyr.SendMessage("PauseSkateSound", false);
		PauseScreen.SetActive(false);
	}

	void ScheduleNextAnim () {
		// The int overload excludes its maximum, so the delay is 5 to 10 seconds.
		Invoke("NextCharacterAnim", Random.Range(5, 11));
	}
	void NextCharacterAnim () {
		plyr.SendMessage("PlayCharacterAnimation");
	}

	void UpdateCoins () {
		// The "000" format pads, so 7 coins show as 007.
		CoinsText.text = GameConstant.TotalCoins.ToString("000");
		CoinsText.Commit();
	}

	void GameIsOver () {
		if (Score > GameConstant.HighScore) {
			GameConstant.HighScore = Score; }
		GameConstant.GameplayCount++;
		PauseButton.SetActive(false);
		Invoke("ShowGameOverScreen", 1f);
	}
	void ShowGameOverScreen () {
		GameOverScreen.SetActive(true);
	}

	void OpenStore () {
		Menu.SetActive(false);
		Store.SetActive(true);
	}
	void OpenCharacters () {
		StoreSelect.ShouldOpenChars = true;
		OpenStore();
	}
	void OpenXmasShop () {
		Menu.SetActive(false);
		XmasStore.SetActive(true);
	}
	void CloseStore () {
		Menu.SetActive(true);
		UpdateCoins();
	}
}
