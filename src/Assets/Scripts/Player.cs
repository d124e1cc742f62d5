/*
 * Runs the skateboarding player for one game: it spawns the chosen or random character and board
 * under this object, records the player's position and rotation every frame, and reacts to
 * collisions and triggers. Hitting ground or a barrier, or falling into water, ends the run. If
 * fewer than three rewinds have been bought and the coin balance covers the next price, a timed
 * rewind offer opens instead of finishing at once. Buying a rewind replays the recorded frames
 * backward for one second, then gives three seconds of blinking during which barriers are ignored.
 * Much of the flow runs through SendMessage, Invoke and coroutines named by string, so renaming a
 * method silently breaks those calls.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Static flag set to false in Awake and when a character animation starts, and set to true
    /// when the skate sound starts.
    /// </summary>
    public static bool ShouldLookAtCamera;
    /// <summary>
    /// Only CreateRandomNumber reads or advances this value.
    /// </summary>
    public static int LastGameIndex;
    private bool IsTurning;
    /// <summary>
    /// Shared across scripts. Collision and water handlers act only while this is false, so only
    /// the first hit of a run ends it. StopRewinding clears it again.
    /// </summary>
    public static bool IsGameOver;
    /// <summary>
    /// Must be true for LetsDoStunt to fire a stunt once the tutorial is over. Each stunt consumes
    /// it, and Start resets it.
    /// </summary>
    public static bool IsStuntReady;

    /// <summary>
    /// While true, barrier hits are ignored and the milestone spin is skipped. It is set when a
    /// stunt begins.
    /// </summary>
    public static bool IsPerformingStunt;

    public Camera SSCamera;
    public GameObject Character;
    public GameObject Skateboard;
    public GameObject SoundMgr;

    public GameObject[] CrowdBase;

    /// <summary>
    /// When true, GameActuallyEnded skips the explosion impulse on the player body.
    /// </summary>
    public static bool ShouldNotExplode;
    public GameObject GhostSpirit;
    public GameObject LivingDeadBody;
    public static bool IsScreenShotSaved;

    public GameObject StuntPlate;
    public GameObject ScreenShotImage;
    public GameObject ShareScreenShotImage;
    public GameObject RewindPopup;
    public GameObject hud;
    public GameObject PositionHolder;
    public GameObject[] ExclmationMark;
    public Transform ExplosionPoint;
    public Transform RewindBtn;


    public Transform RewindImage;
    public Transform ShareButtonPopup;
    public tk2dSpriteAnimator StuntNamePlate;

    public tk2dSlicedSprite RewindTimerBar;

    public tk2dSpriteAnimator PlayerDrop;
    public tk2dTextMesh StuntNameText;
    public tk2dTextMesh StuntCoins;
    public tk2dTextMesh StuntCoinsBlack;

    public tk2dTextMesh RewindCoinsText;
    public tk2dTextMesh RewindCoinsBlackText;
    public tk2dTextMesh SSCameraScoreText;
    /// <summary>
    /// While true, Update stops recording and steps the player backward through the recorded frames
    /// instead.
    /// </summary>
    public static bool IsRewinding;
    private bool IsTurningLeft;
    private bool IsTurningRight;
    private bool IsInWater;
    private bool IsTakingSS;
    public static int TotalCoinsCollected;
    /// <summary>
    /// Rewinds bought this run. Counts 0, 1 and 2 price the next rewind at 10, 20 and 40 coins; at
    /// 3 no offer is made.
    /// </summary>
    private int NoOfRewinds;
    public Material GhostMaterial;
    public Texture2D SSImage;

    public Stunts StuntManager;
    public AudioSource PlayerAudSrc;
    public AudioClip PlayerIdleSound;

    public static int TotalStuntsPerformed;
    /// <summary>
    /// One entry per recorded frame, kept parallel to PlayerRotation. MovementIndex tracks the list
    /// length.
    /// </summary>
    List<Vector3> PlayerMovements;
    List<Quaternion> PlayerRotation;

    List<Vector3> SkateMovements;
    List<Quaternion> SkateRotation;

    /// <summary>
    /// Equals the number of recorded frames. Recording increments it; rewinding decrements it and
    /// removes the frame it restores.
    /// </summary>
    private int MovementIndex;
    private bool rewinding;
    /// <summary>
    /// True for the three seconds after a rewind ends. During this window barriers are passed
    /// through, as during a stunt.
    /// </summary>
    private bool isBreathingTime;

    public static float PlayerSpeed;
    public static List<string> Dialogs;

    #region MonoBehaviour implementation

    private void Awake()
    {
        // Without the splash having run, the unlocked lists are not relied on here, and the scene
        // is reloaded to Splash. The statics at the end of Awake are still reset in that case.
        if (!Splash.IsSplashDone)
        {
            Application.LoadLevel("Splash");
        }
        else
        {
            ShouldLookAtCamera = false;
            Boat.ShoudDestroyBoat = false;
            PlayerSpeed = 0f;

            // Random selection picks any unlocked character and writes its name back to
            // GameConstant, so later share text and checks use the picked name.
            if (GameConstant.IsRandomCharacterSelected)
            {
                // Random.Range with integers excludes the upper bound, so indx spans every valid
                // list index. An empty list would make the lookup throw.
                int indx = UnityEngine.Random.Range(0, Splash.UnlockedCharacters.Count);
                Character =
                    (GameObject)Instantiate(Splash.UnlockedCharacters[indx]);
                Character.transform.parent = transform;
                Character.transform.name = Splash.UnlockedCharacters[indx].name;
                GameConstant.CurrentCharName = Splash.UnlockedCharacters[indx].name;
                Character.transform.localPosition = Vector3.zero;
            }
            else
            {
                // These two characters are instantiated from dedicated prefabs rather than
                // searched for in the unlocked list.
                if (GameConstant.CurrentCharName == "Al Cash Spree")
                {
                    Character =
                        (GameObject)Instantiate(Splash.AlCashSpree);
                    Character.transform.parent = transform;
                    Character.name = Splash.AlCashSpree.name;
                    Character.transform.localPosition = Vector3.zero;
                }
                else if (GameConstant.CurrentCharName == "Vault")
                {
                    Character =
                        (GameObject)Instantiate(Splash.Vault);
                    Character.transform.parent = transform;
                    Character.name = Splash.Vault.name;
                    Character.transform.localPosition = Vector3.zero;
                }
                else
                {
                    Debug.Log("......" + GameConstant.CurrentCharName);
                    // Finds the first unlocked prefab whose name equals the saved name. If none
                    // matches, Character keeps whatever was assigned in the inspector.
                    foreach (GameObject unlockedChar in Splash.UnlockedCharacters)
                    {
                        Debug.Log("......" + unlockedChar.name);
                        if (unlockedChar.name == GameConstant.CurrentCharName)
                        {
                            Debug.Log(unlockedChar.name);
                            Character =
                                (GameObject)Instantiate(unlockedChar);
                            Character.transform.parent = transform;
                            Character.name = unlockedChar.name;
                            Character.transform.localPosition = Vector3.zero;
                            break;
                        }
                    }
                }
            }


            // Same scheme for the board: a random unlocked board updates the saved name; otherwise
            // the saved name is matched against the unlocked boards.
            if (GameConstant.IsRandomSkateBoardSelected)
            {
                int indx = UnityEngine.Random.Range(0, Splash.UnlockedSkateboards.Count);
                Skateboard =
                    (GameObject)Instantiate(Splash.UnlockedSkateboards[indx]);
                Skateboard.transform.parent = transform;
                Skateboard.transform.name = Splash.UnlockedSkateboards[indx].name;
                GameConstant.CurrentSkateName = Splash.UnlockedSkateboards[indx].name;
                Skateboard.transform.localPosition = Vector3.zero;
            }
            else
            {
                foreach (GameObject unlockedSkate in Splash.UnlockedSkateboards)
                {
                    if (unlockedSkate.name == GameConstant.CurrentSkateName)
                    {
                        Skateboard =
                            (GameObject)Instantiate(unlockedSkate);
                        Skateboard.transform.parent = transform;
                        Skateboard.name = unlockedSkate.name;
                        Skateboard.transform.localPosition = Vector3.zero;
                        break;
                    }
                }
            }
        }
        // The dialog list and the easter egg name start empty for every scene load, so unlocks
        // from a previous run do not carry over.
        Dialogs = new List<string>();
        LoseScreen.EasterEggCharacter = string.Empty;
        IsPerformingStunt = false;
    }

    private int CreateRandomNumber()
    {
        // Increments and returns LastGameIndex only when it is below a random draw in [0, count).
        // Otherwise it returns 0 without changing LastGameIndex.
        if (LastGameIndex < UnityEngine.Random.Range(0, Splash.UnlockedCharacters.Count))
            return LastGameIndex += 1;
        else
            return 0;
    }

    private void Start()
    {
        IsGameOver = false;
        IsStuntReady = false;
        IsScreenShotSaved = false;
        NoOfRewinds = 0;
        // Gravity is global, so it is restored to Earth-like -9.81 at the start of each run.
        Physics.gravity = new Vector3(0, -9.81f, 0);
        // Every 3 seconds the player is eased back to local x = -3 over 2 seconds. Both collision
        // game-over paths cancel this.
        InvokeRepeating("CheckCharacterPosition", 0f, 3f);
        ShouldNotExplode = false;
        PlayerMovements = new List<Vector3>();
        PlayerRotation = new List<Quaternion>();
        SkateMovements = new List<Vector3>();
        SkateRotation = new List<Quaternion>();

        IsInWater = false;
        // The coin count for this run resets, while the play counter across sessions grows and is
        // sent to both analytics services.
        TotalCoinsCollected = 0;
        Splash.TotalPlayCount += 1;
        AndroidGoogleAnalytics.instance.SendEvent("Gameruns per Session", "Count", Splash.TotalPlayCount.ToString(), 0);
        Dictionary<string, object> eventDetails = new Dictionary<string, object>() {
                    {"Count", Splash.TotalPlayCount.ToString()}
                };
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Gameruns per Session", eventDetails);

        Invoke("StartMusic", 0.3f);
        TotalStuntsPerformed = 0;
        Character.animation.Play();

        string totalCoins = Regex.Match("Rs. 67.23", @"(\d+(.\d+)?)").Value;
        double newVersionCoins = Convert.ToDouble(totalCoins);

        // On the first run the Google Play sign-in is attempted after 1 second and the question is
        // marked as asked. Later runs reconnect silently only if the last attempt succeeded.
        if (!GameConstant.isGPLoggingAsked)
        {
            Invoke("AuthGP", 1f);
        }
        else if (GameConstant.IsGPLoggedIn)
        {
            GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
            SA_Singleton<GooglePlayConnection>.Instance.connect();
        }
    }

    private void AuthGP()
    {
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        SA_Singleton<GooglePlayConnection>.Instance.connect();
        GameConstant.isGPLoggingAsked = true;
    }

    private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {
        // The handler unsubscribes itself, so each subscription handles exactly one connection
        // result and repeated connects do not stack handlers.
        GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
        if (result.IsSuccess)
        {
            GameConstant.IsGPLoggedIn = true;
        }
        else
        {
            GameConstant.IsGPLoggedIn = false;
        }
    }

    private void StartMusic()
    {
        Character.SendMessage("GameStarted", SendMessageOptions.DontRequireReceiver);
        SoundMgr.SendMessage("VolumeDown");
    }

    /// <summary>
    /// Fires a stunt, shows its name on the stunt plate and slides the name text in. The tutorial
    /// path always uses stunt 1 and also marks the game as started.
    /// </summary>
    private void LetsDoStunt()
    {
        // While the tutorial is not over, a stunt does not need IsStuntReady. The plate is hidden
        // again after 2.5 seconds.
        if (!GameConstant.IsTutOver)
        {
            Gameplay.IsGameStarted = true;
            PositionHolder.SetActive(true);
            SoundMgr.SendMessage("PlayStuntSound");
            tk2dCamera.Instance.SendMessage("TutStuntPerformed");
            StuntManager.SendMessage("DoStunt", 1);
            StuntNameText.text = Stunts.StuntName;
            StuntNameText.Commit();
            StuntPlate.SetActive(true);
            StuntNamePlate.Play("Stunt Name");
            HOTween.To(StuntNameText.transform, 0.2f,
                new TweenParms().Prop("localPosition", new Vector3(0, 0.437f, -0.2f), false).Ease(
                    EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
            Invoke("TraceBackStuntPlate", 2.5f);
        }
        else if (IsStuntReady)
        {
            StuntPlate.SetActive(true);
            IsPerformingStunt = true;
            PositionHolder.SetActive(true);
            IsStuntReady = false;
            tk2dCamera.Instance.SendMessage("HidePauseButton");

            SoundMgr.SendMessage("PlayStuntSound");
            // Each stunt pack maps to a range with an exclusive upper bound. Pack "1" gives 1–6,
            // "2" gives 7–11, "3" gives 12–16, "4" gives 17–21 and "5" gives 22–29; any other
            // value gives 1–3.
            if (GameConstant.CurrentStuntPack == "1")
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(1, 7));
            else if (GameConstant.CurrentStuntPack == "2")
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(7, 12));
            else if (GameConstant.CurrentStuntPack == "3")
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(12, 17));
            else if (GameConstant.CurrentStuntPack == "4")
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(17, 22));
            else if (GameConstant.CurrentStuntPack == "5")
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(22, 30));
            else
                StuntManager.SendMessage("DoStunt", UnityEngine.Random.Range(1, 4));
            // SendMessage runs DoStunt synchronously, so the stunt name read here is the one just
            // chosen.
            StuntNameText.text = Stunts.StuntName;
            StuntNameText.Commit();
            StuntNamePlate.Play("Stunt Name");
            HOTween.To(StuntNameText.transform, 0.2f,
                new TweenParms().Prop("localPosition", new Vector3(0, 0.437f, -0.2f), false).Ease(
                    EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));

            AndroidGoogleAnalytics.instance.SendEvent("Did a Stunt ", "Stunt Name", Stunts.StuntName, 0);
            Dictionary<string, object> eventDetails = new Dictionary<string, object>() {
                    {"Stunt Name", Stunts.StuntName}
                };
            UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Did a Stunt", eventDetails);
        }
    }

    /// <summary>
    /// Hides the stunt plate, plays the reverse plate animation and moves the text back down before
    /// clearing it. The rewind offer also calls this to clear any plate left showing.
    /// </summary>
    private void TraceBackStuntPlate()
    {
        StuntPlate.SetActive(false);
        StuntNamePlate.Play("Stunt Name Reverse");
        HOTween.To(StuntNameText.transform, 0.2f,
        new TweenParms().Prop("localPosition", new Vector3(0, -0.25f, -0.2f), false).Ease(
        EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        StuntNameText.text = string.Empty;
        StuntNameText.Commit();
    }

    /// <summary>
    /// Flashes "+3" on the stunt coin texts for 0.2 seconds and schedules the plate to hide after
    /// 1.5 seconds. It then checks the session achievements.
    /// </summary>
    IEnumerator GiveStuntCoin()
    {
        StuntCoins.text = StuntCoinsBlack.text = "+3";
        StuntCoins.Commit();
        StuntCoinsBlack.Commit();
        HOTween.From(StuntCoins.transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(0, -0.2f, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        Invoke("TraceBackStuntPlate", 1.5f);
        yield return new WaitForSeconds(0.2f);
        StuntCoins.text = StuntCoinsBlack.text = string.Empty;
        StuntCoins.Commit();
        StuntCoinsBlack.Commit();

        // The thresholds are checked cumulatively on every call. At 10 stunts, for example, all
        // three stunt unlock requests are sent again. Coin thresholds use only coins picked up
        // this run.
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            if (TotalStuntsPerformed >= 3)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_1");
            }

            if (TotalStuntsPerformed >= 5)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_2");
            }

            if (TotalStuntsPerformed >= 10)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_3");
            }

            if (TotalCoinsCollected >= 15)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_4");
            }

            if (TotalCoinsCollected >= 25)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_5");
            }

            if (TotalCoinsCollected >= 40)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_6");
            }
        }
    }

    /// <summary>
    /// Captures the end-of-run image from the separate screenshot camera and puts it on the result
    /// and share screens.
    /// </summary>
    IEnumerator TakeScreenshot()
    {
        // IsTakingSS makes this run once per run, even though both water entry and
        // GameActuallyEnded start it. StopRewinding clears it so a later death takes a new image.
        if (!IsTakingSS)
        {
            IsTakingSS = true;
            SSCamera.gameObject.SetActive(true);
            yield return new WaitForEndOfFrame();
            SSCameraScoreText.text = HUD2.Score.ToString();
            SSCameraScoreText.Commit();
            ExclmationMark[UnityEngine.Random.Range(0, ExclmationMark.Length)].SetActive(true);
            // When the player is not far back on local z, the camera is moved to a fixed pose
            // before rendering.
            if (transform.localPosition.z > -1.2f)
            {
                SSCamera.transform.localPosition = new Vector3(3.64f, 1.132f, -1.529f);
                SSCamera.transform.localRotation = Quaternion.Euler(15, 292, 7.5f);
            }
            SSImage = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            RenderTexture renderTex = new RenderTexture(Screen.width, Screen.height, 24);
            // After being unparented, the camera no longer moves with the player. It stays where
            // the capture happened.
            SSCamera.transform.parent = null;

            SSCamera.targetTexture = renderTex;
            // ReadPixels copies from the active render target, so the camera renders into
            // renderTex, which is made active just before the read and cleared afterward.
            RenderTexture.active = renderTex;
            SSCamera.Render();
            SSImage.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
            SSImage.Apply(false);
            RenderTexture.active = null;
            SSCamera.targetTexture = null;
            Destroy(renderTex);
            SSCamera.gameObject.SetActive(false);
            ScreenShotImage.renderer.material.mainTexture = SSImage;
            ShareScreenShotImage.renderer.material.mainTexture = SSImage;
            IsScreenShotSaved = true;
        }
    }

    /// <summary>
    /// Encodes the last captured image as PNG and overwrites the single Screenshot.png in
    /// persistent storage. TakeScreenshot must have filled SSImage first.
    /// </summary>
    private void SaveScreenshot()
    {
        Debug.Log(".................");
        byte[] bytes = SSImage.EncodeToPNG();
        string filename = Application.persistentDataPath + "/Screenshot.png";
        System.IO.File.WriteAllBytes(filename, bytes);
    }

    /// <summary>
    /// Builds the share sentence in the device language with the score and character name, then
    /// opens the Android share sheet with the captured image.
    /// </summary>
    private void ShareNative()
    {

        string shareString = string.Empty;
        // Some languages put the character name before the score to follow their word order. Any
        // language not listed falls back to English.
        if (Application.systemLanguage == SystemLanguage.French)
        {
            shareString = "J'ai obtenu le score de " + HUD2.Score + " avec " + GameConstant.CurrentCharName +
                                 " dans #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            shareString = "Ich habe " + HUD2.Score + " Punkte mit " + GameConstant.CurrentCharName +
                                 " in #Skatelander erzielt.";
        }
        else if (Application.systemLanguage == SystemLanguage.Italian)
        {
            shareString = "Ho totalizzato " + HUD2.Score + " con " + GameConstant.CurrentCharName +
                                 " in #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Russian)
        {
            shareString = "Набрано " + HUD2.Score + " в ходе игры за " + GameConstant.CurrentCharName +
                                 " в #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            shareString = "我在 #Skatelander 中以 " + GameConstant.CurrentCharName + " 得到了 " + HUD2.Score +
                                 " 分。";
        }
        else if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            shareString = "#Skatelanderの " + GameConstant.CurrentCharName + " で " + HUD2.Score +
                                 " 点獲得";
        }
        else if (Application.systemLanguage == SystemLanguage.Korean)
        {
            shareString = "#Skatelander에서 " + GameConstant.CurrentCharName + " (으)로 " + HUD2.Score +
                                 " 점을 기록했어요.";
        }
        else if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            shareString = "Hice " + HUD2.Score + " puntos con " + GameConstant.CurrentCharName +
                                 " en #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Indonesian)
        {
            shareString = "Saya meraih skor " + HUD2.Score + " dengan " +
                                 GameConstant.CurrentCharName + " di #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Dutch)
        {
            shareString = "Ik heb een score van " + HUD2.Score + " gehaald met " +
                                 GameConstant.CurrentCharName + " in #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            shareString = "Eu fiz " + HUD2.Score + " pontos com " + GameConstant.CurrentCharName +
                                 " no #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Polish)
        {
            shareString = "Zdobyłem " + HUD2.Score + " z " + GameConstant.CurrentCharName +
                                 " w #Skatelander.";
        }
        else if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            shareString = "#Skatelander'da " + GameConstant.CurrentCharName + " ile " +
                                 HUD2.Score + " puan aldım.";
        }
        else if (Application.systemLanguage == SystemLanguage.Swedish)
        {
            shareString = "Jag fick " + HUD2.Score + " med " + GameConstant.CurrentCharName +
                                 " i #Skatelander.";
        }
        else
        {
            shareString = "I Scored " + HUD2.Score + " with " + GameConstant.CurrentCharName +
                                 " in #Skatelander";
        }
        AndroidSocialGate.StartShareIntent("Skatelander", shareString, SSImage, string.Empty);
    }

    /// <summary>
    /// Waits 0.1 seconds before opening the share sheet.
    /// </summary>
    IEnumerator ShareButtonClicked()
    {
        yield return new WaitForSeconds(0.1f);
        ShareNative();
    }

    /// <summary>
    /// Slides the share popup down to local y = -5 over 0.2 seconds, keeping x and z.
    /// </summary>
    private void HideShareButtonPopup()
    {
        HOTween.To(ShareButtonPopup, 0.2f, new TweenParms().Prop("localPosition", new PlugVector3Y(-5)).Ease(EaseType.Linear));
    }

    /// <summary>
    /// Asks the character to play an animation only when the run is live and no animation is
    /// already playing.
    /// </summary>
    private void PlayCharacterAnimation()
    {
        if (!IsGameOver && !Character.animation.isPlaying)
        {
            ShouldLookAtCamera = false;
            Character.SendMessage("CharacterAnim");
        }
    }

    /// <summary>
    /// Hands the body to physics and wakes it, so the run starts moving. The rolling sound plays at
    /// 0.15 volume only if sound is enabled.
    /// </summary>
    private void PlaySkateSound()
    {
        rigidbody.isKinematic = false;
        rigidbody.WakeUp();
        if (GameConstant.IsSoundEnabled)
        {
            PlayerAudSrc.volume = 0.15f;
            PlayerAudSrc.Play();
        }
        SoundMgr.SendMessage("FadeInSound");
        ShouldLookAtCamera = true;
    }

    private void StopSkateSound()
    {
        if (GameConstant.IsSoundEnabled)
        {
            PlayerAudSrc.Stop();
        }
    }

    /// <summary>
    /// Called every 3 seconds from Start. Each call starts a 2-second ease of local x toward -3.
    /// </summary>
    private void CheckCharacterPosition()
    {
        HOTween.To(rigidbody.transform, 2, new TweenParms().Prop("localPosition", new PlugVector3X(-3)).Ease(EaseType.Linear));
    }

    #endregion

    /// <summary>
    /// Ground and barrier hits share one game-over sequence. Barriers are skipped during stunts and
    /// breathing time, and only barriers can unlock the garbage-can easter egg.
    /// </summary>
    private void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.CompareTag("Ground") && GameConstant.IsTutOver && !IsGameOver)
        {
            IsGameOver = true;
            // The rewind offer needs the tutorial lose screen already shown, fewer than 3 rewinds
            // and enough coins. With NoOfRewinds = 1, for example, the price is 20, so 19 coins
            // skip the offer and end the game at once.
            if (GameConstant.IsTutLoseScreenShown && NoOfRewinds < 3)
                if (GameConstant.TotalCoins >=
                    (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40))
                {
                    RewindPopup.SetActive(true);
                    SoundMgr.SendMessage("FadeOutSound");
                    TraceBackStuntPlate();
                    RewindCoinsText.text =
                        RewindCoinsBlackText.text =
                        (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40).ToString();
                    RewindCoinsText.Commit();
                    RewindCoinsBlackText.Commit();
                    HOTween.To(RewindBtn, 1, new TweenParms().Prop("localScale", new Vector3(1.2f, 1.2f, 1.2f), false).Loops(-1, LoopType.Yoyo).Ease(EaseType.EaseInElastic));
                }
                else
                {
                    StartCoroutine("GameActuallyEnded");
                }
            else
                StartCoroutine("GameActuallyEnded");

            // The timer bar is reset to full width either way, but it only counts down when the
            // popup actually opened. Its color eases from yellow to red over 3 seconds.
            RewindTimerBar.dimensions = new Vector2(455, 40);
            if (RewindPopup.activeSelf)
                InvokeRepeating("CountdownTimer", 0.1f, 0.1f);
            RewindTimerBar.color = new Color32(254, 218, 25, 255);
            HOTween.To(RewindTimerBar, 3, new TweenParms().Prop("color", new PlugColor(new Color32(254, 39, 25, 255)), false).Ease(EaseType.Linear));

            // The Mad Pirskate easter egg is dropped when the run ends on a hit.
            if (LoseScreen.EasterEggCharacter == "Mad Pirskate")
            {
                LoseScreen.EasterEggCharacter = string.Empty;
            }
            StopSkateSound();
            PlayerSpeed = 0f;
            if (!coll.gameObject.name.Contains("billboard"))
            {
                SoundMgr.SendMessage("PlayPlayerCollide");
            }
            else
            {
                SoundMgr.SendMessage("PlayPoleCrashSound");
            }
            CancelInvoke("CheckCharacterPosition");
            // Restores normal time scale and the default 0.02-second physics step, whatever they
            // were before the crash.
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
        }
        if (coll.gameObject.CompareTag("Barriers") && GameConstant.IsTutOver && !IsGameOver)
        {
            // During a stunt or breathing time, this barrier's collider stops colliding with the
            // player for the rest of the scene, and the hit does not end the run.
            if (IsPerformingStunt || isBreathingTime)
            {
                Physics.IgnoreCollision(coll.gameObject.collider, gameObject.collider);
                return;
            }
            IsGameOver = true;
            if (GameConstant.IsTutLoseScreenShown && NoOfRewinds < 3)
                if (GameConstant.TotalCoins >=
                    (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40))
                {
                    RewindPopup.SetActive(true);
                    SoundMgr.SendMessage("FadeOutSound");
                    TraceBackStuntPlate();
                    RewindCoinsText.text =
                        RewindCoinsBlackText.text =
                        (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40).ToString();
                    RewindCoinsText.Commit();
                    RewindCoinsBlackText.Commit();
                    HOTween.To(RewindBtn, 1, new TweenParms().Prop("localScale", new Vector3(1.2f, 1.2f, 1.2f), false).Loops(-1, LoopType.Yoyo).Ease(EaseType.EaseInElastic));
                }
                else
                {
                    StartCoroutine("GameActuallyEnded");
                }
            else
                StartCoroutine("GameActuallyEnded");

            RewindTimerBar.dimensions = new Vector2(455, 40);
            if (RewindPopup.activeSelf)
                InvokeRepeating("CountdownTimer", 0.1f, 0.1f);
            RewindTimerBar.color = new Color32(254, 218, 25, 255);
            HOTween.To(RewindTimerBar, 3, new TweenParms().Prop("color", new PlugColor(new Color32(254, 39, 25, 255)), false).Ease(EaseType.Linear));

            if (LoseScreen.EasterEggCharacter == "Mad Pirskate")
            {
                LoseScreen.EasterEggCharacter = string.Empty;
            }
            StopSkateSound();
            PlayerSpeed = 0f;
            if (!coll.gameObject.name.Contains("billboard"))
            {
                SoundMgr.SendMessage("PlayPlayerCollide");
            }
            else
            {
                SoundMgr.SendMessage("PlayPoleCrashSound");
            }
            CancelInvoke("CheckCharacterPosition");
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;

            // Only a barrier named exactly GarbageCan sets this, and only if no other easter egg
            // was already earned this run.
            if (coll.gameObject.name == "GarbageCan" && LoseScreen.EasterEggCharacter == string.Empty) // Fupanda unlock condition
            {
                LoseScreen.EasterEggCharacter = "Fupanda";
            }
        }
    }

    private void CancelCountdownTimer()
    {
        CancelInvoke("CountdownTimer");
    }

    /// <summary>
    /// Runs every 0.1 seconds and shrinks the 455-wide bar by 12. After 38 shrinks the width is -1,
    /// so the 39th tick, about 3.9 seconds in, ends the game.
    /// </summary>
    private void CountdownTimer()
    {
        if (RewindTimerBar.dimensions.x < 10f)
        {
            StartCoroutine("GameActuallyEnded");
            CancelInvoke("CountdownTimer");
        }
        else
            RewindTimerBar.dimensions = new Vector2(RewindTimerBar.dimensions.x - 12f, 40f);
    }

    /// <summary>
    /// Commits the game over: it closes the rewind offer, stops the timer, tells the camera,
    /// detaches the board as a free physics object and knocks the body away.
    /// </summary>
    IEnumerator GameActuallyEnded()
    {
        // TakeScreenshot is started first so it waits for the end of the current frame, which
        // still shows the crash pose.
        StartCoroutine("TakeScreenshot");
        RewindPopup.SetActive(false);
        PlayerDrop.Play();
        SoundMgr.SendMessage("VolumeUp");
        CancelInvoke("CountdownTimer");
        tk2dCamera.Instance.SendMessage("GameIsOver");

        // The board is unparented and given gravity and a collider so it tumbles independently of
        // the player.
        rigidbody.isKinematic = false;
        Skateboard.transform.parent = null;
        Skateboard.GetComponent<BoxCollider>().enabled = true;
        Skateboard.rigidbody.isKinematic = false;
        Skateboard.rigidbody.useGravity = true;
        // No explosion when the player is in water or when ShouldNotExplode is set. Otherwise all
        // constraints are freed and an impulse of 3 or 4 is applied from ExplosionPoint.
        if (!ShouldNotExplode && !IsInWater)
        {
            rigidbody.constraints = RigidbodyConstraints.None;
            rigidbody.interpolation = RigidbodyInterpolation.Extrapolate;
            rigidbody.AddExplosionForce(UnityEngine.Random.Range(3, 5), ExplosionPoint.position, 1f, 0.2f, ForceMode.Impulse);
        }
        Character.SendMessage("PlayerCollided", SendMessageOptions.DontRequireReceiver);
        // Two seconds after the impulse, the body is frozen kinematic so it stops where it has
        // fallen.
        yield return new WaitForSeconds(2f);
        rigidbody.isKinematic = true;
    }

    /// <summary>
    /// Handles water deaths and pickups. The water branch runs its own end sequence and does not
    /// call GameActuallyEnded.
    /// </summary>
    void OnTriggerEnter(Collider colll)
    {
        if (colll.gameObject.name == "Water" && !IsGameOver)
        {
            IsInWater = true;
            ExclmationMark[UnityEngine.Random.Range(0, ExclmationMark.Length)].SetActive(true);
            StartCoroutine("TakeScreenshot");
            // Astro Nut gets no drowning sound or splash. Every other character plays both, with
            // the splash placed at water level under the player.
            if (GameConstant.CurrentCharName != "Astro Nut")
            {
                SoundMgr.SendMessage("PlayDrowingSound");
                PlayerDrop.transform.position = new Vector3(transform.position.x, -0.19f, transform.position.z);
                PlayerDrop.Play();
            }
            // Unlike a ground hit, a water rewind offer does not require the tutorial lose screen
            // to have been shown. The price ladder of 10, 20 and 40 is the same.
            if (NoOfRewinds < 3)
                if (GameConstant.TotalCoins >=
                    (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40))
                {
                    // The body is frozen while the offer is open, so it does not sink before a
                    // possible rewind.
                    rigidbody.isKinematic = true;
                    RewindPopup.SetActive(true);
                    SoundMgr.SendMessage("FadeOutSound");
                    TraceBackStuntPlate();
                    RewindCoinsText.text =
                        RewindCoinsBlackText.text =
                        (NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40).ToString();
                    RewindCoinsText.Commit();
                    RewindCoinsBlackText.Commit();
                    HOTween.To(RewindBtn, 1, new TweenParms().Prop("localScale", new Vector3(1.2f, 1.2f, 1.2f), false).Loops(-1, LoopType.Yoyo).Ease(EaseType.EaseInElastic));
                    RewindTimerBar.dimensions = new Vector2(455, 40);
                    InvokeRepeating("CountdownTimer", 0.1f, 0.1f);
                    RewindTimerBar.color = new Color32(254, 218, 25, 255);
                    HOTween.To(RewindTimerBar, 3, new TweenParms().Prop("color", new PlugColor(new Color32(254, 39, 25, 255)), false).Ease(EaseType.Linear));
                }
                else
                {
                    // When no rewind is possible, the board is detached here directly, without the
                    // explosion or the 2-second freeze of GameActuallyEnded.
                    tk2dCamera.Instance.SendMessage("GameIsOver");
                    RewindPopup.SetActive(false);
                    Skateboard.transform.parent = null;
                    Skateboard.GetComponent<BoxCollider>().enabled = true;
                    Skateboard.rigidbody.isKinematic = false;
                    Skateboard.rigidbody.useGravity = true;
                    Character.SendMessage("PlayerCollided", SendMessageOptions.DontRequireReceiver);
                }
            else
            {
                tk2dCamera.Instance.SendMessage("GameIsOver");
                RewindPopup.SetActive(false);
                Skateboard.transform.parent = null;
                Skateboard.GetComponent<BoxCollider>().enabled = true;
                Skateboard.rigidbody.isKinematic = false;
                Skateboard.rigidbody.useGravity = true;
                Character.SendMessage("PlayerCollided", SendMessageOptions.DontRequireReceiver);
            }
            IsGameOver = true;
            StopSkateSound();
        }
        // Each coin pickup raises both the run count and the saved balance, refreshes the HUD and
        // removes the coin.
        if (colll.gameObject.CompareTag("Coins"))
        {
            TotalCoinsCollected++;
            GameConstant.TotalCoins++;
            hud.SendMessage("UpdateCoins");
            Destroy(colll.gameObject);
        }
        if (colll.gameObject.CompareTag("Crowd"))
        {
            SoundMgr.SendMessage("PlayCrowdSound");
        }

        // Random.Range(1, 4) returns 1, 2 or 3, so the car sound plays on about one pass in three.
        if (colll.gameObject.name.Contains("Car") && UnityEngine.Random.Range(1, 4) < 2)
        {
            SoundMgr.SendMessage("PlayCarSound");
        }
        // The halo sets the Angel easter egg only if Angel is not already unlocked and no other
        // easter egg was earned this run.
        if (colll.gameObject.CompareTag("AngelHalo") && !GameConstant.GetBool("Angel") && LoseScreen.EasterEggCharacter == string.Empty)
        {
            LoseScreen.EasterEggCharacter = "Angel";
            Destroy(colll.gameObject);
        }
    }

    /// <summary>
    /// Leaving a slider trigger, not entering it, rewards the grind, and only while the run is
    /// live.
    /// </summary>
    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.CompareTag("Slider") && !IsGameOver)
        {
            StartCoroutine("GiveDaringStunt");
        }
    }

    /// <summary>
    /// Flashes "+2" for 0.5 seconds and adds one coin to the saved balance. It does not add to
    /// TotalCoinsCollected, so the coin achievements below only reflect pickups.
    /// </summary>
    IEnumerator GiveDaringStunt()
    {
        StuntCoins.text = StuntCoinsBlack.text = "+2";
        StuntCoins.Commit();
        StuntCoinsBlack.Commit();
        GameConstant.TotalCoins++;
        tk2dCamera.Instance.SendMessage("UpdateCoins");
        // Any running tween on the text is killed first, so back-to-back slider exits restart the
        // slide cleanly.
        HOTween.Kill(StuntCoins.transform);
        HOTween.From(StuntCoins.transform, 0.35f, new TweenParms().Prop("localPosition", new Vector3(0, -0.15f, 0), true).Ease(EaseType.Linear).UpdateType(UpdateType.TimeScaleIndependentUpdate));
        yield return new WaitForSeconds(0.5f);
        StuntCoins.text = StuntCoinsBlack.text = string.Empty;
        StuntCoins.Commit();
        StuntCoinsBlack.Commit();

        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            if (TotalCoinsCollected >= 15)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_4");
            }

            if (TotalCoinsCollected >= 25)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_5");
            }

            if (TotalCoinsCollected >= 40)
            {
                SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID_6");
            }
        }
    }

    /// <summary>
    /// Pauses or resumes the rolling sound. It does nothing when sound is disabled.
    /// </summary>
    private void PauseSkateSound(bool shouldPause)
    {
        if (GameConstant.IsSoundEnabled)
        {
            if (shouldPause)
                PlayerAudSrc.Pause();
            else
                PlayerAudSrc.Play();
        }
    }

    /// <summary>
    /// Spins the character a full 360 degrees relative to its current rotation over 0.5 seconds,
    /// unless a stunt is running.
    /// </summary>
    private void CelebrateMilestone()
    {
        if (!IsPerformingStunt)
        {
            HOTween.To(Character.transform, 0.5f,
                new TweenParms().Prop("localRotation", new Vector3(0, 360, 0), true).Ease(EaseType.Linear));
        }
    }

    /// <summary>
    /// Records one player pose per frame while the run is live, and plays poses back one per frame
    /// while rewinding. Escape during the offer declines it.
    /// </summary>
    void Update()
    {
        // Both skate lists are filled from the player's own transform here, not from the board.
        if (!IsRewinding && Gameplay.IsGameStarted && !IsGameOver)
        {
            PlayerMovements.Add(transform.position);
            PlayerRotation.Add(transform.rotation);

            SkateMovements.Add(transform.position);
            SkateRotation.Add(transform.rotation);

            MovementIndex++;
        }
        // Clamps the index to the list length, so playback always starts from the newest recorded
        // frame.
        if (MovementIndex > PlayerMovements.Count - 1)
        {
            MovementIndex = PlayerMovements.Count;
        }
        // Each rewound frame restores and removes the newest pose. After the one-second rewind,
        // recording resumes by appending from the restored point.
        if (IsRewinding && MovementIndex > 0)
        {
            MovementIndex--;
            transform.position = PlayerMovements[MovementIndex];
            transform.rotation = PlayerRotation[MovementIndex];

            PlayerMovements.RemoveAt(MovementIndex);
            PlayerRotation.RemoveAt(MovementIndex);
        }
        // Escape only acts while the rewind popup is open, and it ends the run.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (RewindPopup.activeSelf)
            {
                StartCoroutine("GameActuallyEnded");
            }
        }
    }

    /// <summary>
    /// Spends coins at the current price and counts the rewind before starting playback. It then
    /// stops any pending end sequence and the countdown, and schedules StopRewinding after 1
    /// second.
    /// </summary>
    private void RewindTime()
    {
        IsRewinding = true;
        RewindImage.gameObject.SetActive(true);
        HOTween.To(RewindImage, 1f, new TweenParms().Prop("localPosition", new Vector3(0f, 5.45f, -5f), false).Ease(EaseType.Linear));
        // The price is read before NoOfRewinds is incremented, so it matches what the popup
        // showed. A first rewind, for example, deducts 10 and raises the count to 1.
        GameConstant.TotalCoins -= NoOfRewinds == 0 ? 10 : NoOfRewinds == 1 ? 20 : 40;
        hud.SendMessage("UpdateCoins");
        NoOfRewinds++;
        SoundMgr.SendMessage("playRewindSound");
        // Stops a GameActuallyEnded coroutine started by name, such as one left waiting for its
        // 2-second freeze.
        StopCoroutine("GameActuallyEnded");
        Invoke("StopRewinding", 1f);
        CancelInvoke("CountdownTimer");
        RewindPopup.SetActive(false);

        AndroidGoogleAnalytics.instance.SendEvent("Clicked Revive", string.Empty, string.Empty, 0);
        Dictionary<string, object> eventDetails = new Dictionary<string, object>() {
                    {string.Empty, string.Empty}
                };
        UnityEngine.Cloud.Analytics.UnityAnalytics.CustomEvent("Clicked Revive", eventDetails);
    }

    /// <summary>
    /// Restores a live run at the rewound position. It clears the game-over, water and screenshot
    /// flags and hands the body back to physics.
    /// </summary>
    private void StopRewinding()
    {
        IsRewinding = false;
        IsGameOver = false;
        IsInWater = false;
        // Clearing this lets a later death take a fresh screenshot.
        IsTakingSS = false;
        rigidbody.isKinematic = false;
        RewindImage.gameObject.SetActive(false);
        RewindImage.localPosition = new Vector3(0f, -5.5f, -5f);
        SoundMgr.SendMessage("FadeInSound");
        // Starts three seconds of barrier immunity with the character blinking every 0.15 seconds.
        // GiveBreathingTime ends both.
        isBreathingTime = true;
        InvokeRepeating("BlinkPlayer", 0f, 0.15f);
        Invoke("GiveBreathingTime", 3f);
    }

    /// <summary>
    /// Toggles the character's visibility on each call, which produces the blink.
    /// </summary>
    private void BlinkPlayer()
    {
        if (!Character.activeSelf)
            Character.SetActive(true);
        else
            Character.SetActive(false);
    }

    /// <summary>
    /// Stops the blinking and forces the character visible, since the last toggle may have left it
    /// hidden. It then ends barrier immunity.
    /// </summary>
    private void GiveBreathingTime()
    {
        CancelInvoke("BlinkPlayer");
        Character.SetActive(true);
        isBreathingTime = false;
    }
}
