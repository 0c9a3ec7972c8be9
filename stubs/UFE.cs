// Stand-in for the fighting engine: the UFE object and its screens, with the members that src/
// calls and ShowScreen, which the example and the tests drive. Sounds are log lines.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UFE : MonoBehaviour
{
    public static GameMode gameMode;
    public static bool _player1WonLastBattle;
    public static int getPlayer1Index, getPlayer2Index;
    public static UFEScreen currentScreen, battleGUI;
    public static Canvas canvas;
    static readonly List<(float time, Action action)> delayedActions = new();

    // A new engine object starts with no screen and no pending action.
    void Awake()
    {
        delayedActions.Clear();
        currentScreen = battleGUI = null;
    }

    void FixedUpdate()
    {
        foreach (var delayed in delayedActions.FindAll(d => d.time <= Time.time))
        {
            delayedActions.Remove(delayed);
            delayed.action();
        }
        if (currentScreen != null)
            currentScreen.DoFixedUpdate();
    }

    public static void ShowScreen(UFEScreen screen)
    {
        currentScreen = screen;
        screen.OnShow();
    }

    public static void DelayLocalAction(Action action, float seconds) => delayedActions.Add((Time.time + seconds, action));
    public static void PlayMusic(AudioClip music) => Debug.Log("PlayMusic " + music.name);
    public static void PlaySound(AudioClip sound) => Debug.Log("PlaySound " + sound.name);
    public static void StopSounds() => Debug.Log("StopSounds");
}

public class UFEScreen : MonoBehaviour
{
    public virtual void OnShow() { }
    public virtual void DoFixedUpdate() { }

    public void GoToMainMenu() => UFE.ShowScreen(new GameObject("MainMenu").AddComponent<MainMenuScreen>());

    public void DefaultNavigationSystem(AudioClip selectSound, AudioClip moveCursorSound, Action selectOption, AudioClip cancelSound)
    {
        if (Input.GetButtonDown("Submit"))
        {
            UFE.PlaySound(selectSound);
            selectOption();
        }
        else if (Input.GetButtonDown("Cancel"))
            UFE.PlaySound(cancelSound);
    }
}

public class MainMenuScreen : UFEScreen { }
public class VersusModeAfterBattleScreen : UFEScreen { }
public class DefaultCharacterSelectionScreen : UFEScreen { }
public class DefaultStageSelectionScreen : UFEScreen { }
