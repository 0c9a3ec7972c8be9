// Plays Unity's part for the scripts in src/: builds the scene, feeds a player's input, runs frames.
using System;
using UnityEngine;
using UnityEngine.UI;
using static ExampleScene;

static void Say(string line) => Console.WriteLine("== " + line);
// Find skips inactive and destroyed objects, so this reports whether an active TeachN(Clone)
// exists, and the time scale reports whether play is paused.
static void Overlay(int n) => Say("overlay " + n + (GameObject.Find("Teach" + n + "(Clone)") != null ? " shows" : " not shown") + ", time scale " + Time.timeScale);
// Frames on the current screen, then a click: overlay n before and after it.
static void ShowAndClick(int n)
{
    Frames(10);
    Overlay(n);
    // Held for one frame only: Host.Frame copies mouseHeld into wasHeld at the end of each frame,
    // so this frame reads as a press and the next frame run reads as a release.
    Input.mouseHeld = true;
    Frames(1);
    Input.mouseHeld = false;
    Overlay(n);
}

var scene = new ExampleScene();
UFE.ShowScreen(Make<DefaultCharacterSelectionScreen>("CharacterSelection"));
ShowAndClick(1);
// Down before the held frames and up after them: RotateTests expects two held frames at Mouse X
// 0.5 to turn the character to -10 degrees.
scene.rawImage.OnPointerDown(null);
Input.mouseX = 0.5f;
Input.mouseHeld = true;
Frames(2);
Input.mouseHeld = false;
scene.rawImage.OnPointerUp(null);
Say("a drag turned the character to " + scene.rawImage.CharacterRotate.transform.eulerAngles.y + " degrees");
UFE.ShowScreen(Make<DefaultStageSelectionScreen>("StageSelection"));
ShowAndClick(2);
// Only assigns battleGUI; no ShowScreen runs, so the current screen stays stage selection.
UFE.battleGUI = Make<UFEScreen>("BattleGUI");
ShowAndClick(3);

UFE.gameMode = GameMode.VersusMode;
UFE._player1WonLastBattle = true;
UFE.getPlayer2Index = 3;
UFE.ShowScreen(scene.afterBattle);
Frames(10);
// Both totals come from PlayerPrefs.txt as earlier runs saved it, so they can differ between runs.
Say("player 1 (index 0) won in Versus against index 3: GameCoins = " + PlayerPrefs.GetInt("GameCoins", 0) + ", OpponentUnlock03 = " + PlayerPrefs.GetInt("OpponentUnlock03", 0));
Input.button = "Submit";
Frames(1);
Say("current screen: " + UFE.currentScreen.GetType().Name);

TelnebexSdkFacade.like("facebook");
TelnebexSdkFacade.RateApp();
TelnebexSdkFacade.CallPayment(null, "remove_ads");
PlayerPrefs.Save();
Say("quit: prefs saved to " + PlayerPrefs.FileName);

// The scene's objects as Unity would load them: each GameObject or AudioClip field that the scene sets
// holds a blank placeholder named after the field.
public class ExampleScene
{
    public readonly Teaching teaching;
    public readonly DefaultVersusModeAfterBattleScreen afterBattle;
    public readonly RawImageCheck rawImage;

    public ExampleScene()
    {
        // Made first because its Awake clears the static current screen, battleGUI and pending
        // delayed actions left by an earlier scene.
        Make<UFE>("UFE");
        UFE.canvas = Make<Canvas>("Canvas");
        // AddComponent runs Awake at once, before Placeholders fills the fields; anything run from
        // Start on the first frame sees them set.
        teaching = Make<Teaching>("Teaching");
        Placeholders(teaching);
        teaching.teachstate = Make<TeachState>("TeachState");
        afterBattle = Make<DefaultVersusModeAfterBattleScreen>("AfterBattle");
        Placeholders(afterBattle);
        afterBattle.successCoin = Make<Text>("Coins");
        rawImage = Make<RawImageCheck>("RawImage");
        rawImage.CharacterRotate = Make<Rotate>("Character");
    }

    /// <summary>
    /// GetFields returns public fields, static ones too; other field types, such as TeachState and
    /// Text, are set by hand afterwards.
    /// </summary>
    static void Placeholders(Component component)
    {
        foreach (var field in component.GetType().GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, new GameObject(field.Name));
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(component, new AudioClip { name = field.Name });
    }

    public static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
            Host.Frame();
    }
}
