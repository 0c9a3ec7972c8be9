using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Implements the AfterBattle screen used in the Versus Mode game mode.
/// </summary>
public class DefaultVersusModeAfterBattleScreen : VersusModeAfterBattleScreen {
    public AudioClip onLoadSound;                                                       // Reference to the play on load sound. (this is an example and is not used by default with Ultimate Fighting Essentials)
    public AudioClip music;                                                             // Reference to the music that will play script on load.
    public AudioClip selectSound;                                                       // Reference to the select sound. (this is an example and is not used by default with Ultimate Fighting Essentials)
    public AudioClip cancelSound;                                                       // Reference to the cancel sound.
    public AudioClip moveCursorSound;                                                   // Reference to the move cursor sound. (this is an example and is not used by default with Ultimate Fighting Essentials)
    public float delayBeforePlayingMusic = 0.1f;                                        // Increase this value if you are having conflicts with other default sounds when this screen is shown.
    public bool stopPreviousSoundEffectsOnLoad;                                         // If true, all previous playing sounds will be stopped on load.
    public GameObject NormalScreen;
    public GameObject SpecialScreen;
    public GameObject SuccessObj;
    public GameObject FailedObj;
	public Text successCoin;

    /// <summary>
    /// Called on FixedUpdate().
    /// This example will provide a very default navigation system for your MenuItem objects in case you are using any.
    /// You can manage your inputs yourself.
    /// </summary>
    public override void DoFixedUpdate () {
        base.DoFixedUpdate();

        this.DefaultNavigationSystem (
            selectSound,                // pass in your select sound
            moveCursorSound,            // pass in your move cursor sound
            delegate {                  // pass in a delegate to what will be done if a menu option is selected
                // Every menu option leads back to the main menu.
                GoToMainMenu();
            },                           
            cancelSound                 // pass in your cancel sound
        );
    }

    /// <summary>
    /// Happens when the screen is shown.
    /// </summary>
    public override void OnShow () {
        base.OnShow ();

        if (music != null)
            UFE.DelayLocalAction (delegate {
                UFE.PlayMusic (music);
            }, delayBeforePlayingMusic);

        // Stopping happens at once, before the delayed music and load sound start, so those two
        // are not stopped.
        if (this.stopPreviousSoundEffectsOnLoad)
            UFE.StopSounds ();

        if (onLoadSound != null)
            UFE.DelayLocalAction (delegate {
                UFE.PlaySound (onLoadSound);
            }, delayBeforePlayingMusic);

        Init ();
    }

    /// <summary>
    /// The panel references must be assigned; successCoin is read only after a win.
    /// </summary>
    void Init()
    {
        if (UFE.gameMode == GameMode.VersusMode) {
            NormalScreen.SetActive (false);
            SpecialScreen.SetActive (true);

            // Exactly one of the success and failed panels is active.
            SuccessObj.SetActive (UFE._player1WonLastBattle);
            FailedObj.SetActive (!UFE._player1WonLastBattle);

            if (UFE._player1WonLastBattle) {
				// Each win adds 200 to the saved balance, and the balance starts at 200 when no
				// value is saved yet. With nothing saved, the first win stores 400; with 50 saved,
				// it stores 250. This runs on every show after a win.
				int coins = PlayerPrefs.GetInt ("GameCoins", 200);
				PlayerPrefs.SetInt ("GameCoins", coins + 200);
				// Keep this text in step with the amount added above.
				successCoin.text = "200";

				// The key joins both indices with no separator, so indices 0 and 3 give
				// "OpponentUnlock03".
				string unlockCode = UFE.getPlayer1Index.ToString () + UFE.getPlayer2Index.ToString ();
				PlayerPrefs.SetInt ("OpponentUnlock" + unlockCode, 1);
            }
        } else {
            NormalScreen.SetActive (true);
            SpecialScreen.SetActive (false);
        }
    }
}
