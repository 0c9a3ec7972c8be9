/*
 * Tests the after-battle screen by showing the scene's single after-battle screen with a chosen
 * mode and winner, then reading its panels, PlayerPrefs and the log. The Scene base class gives
 * each test a fresh host, empty prefs and one frame already run. Log returns the lines written
 * since its last call, joined by bars.
 */
using UnityEngine;
using Xunit;
using static ExampleScene;

public class AfterBattleTests : Scene
{
    DefaultVersusModeAfterBattleScreen Show(GameMode mode, bool player1Won)
    {
        UFE.gameMode = mode;
        UFE._player1WonLastBattle = player1Won;
        UFE.getPlayer1Index = 0;
        // The tests expect player 2 index 3 to be unlocked under the key OpponentUnlock03.
        UFE.getPlayer2Index = 3;
        UFE.ShowScreen(scene.afterBattle);
        return scene.afterBattle;
    }

    [Fact]
    public void AVersusWinShowsTheSuccessPanelAndSavesCoinsAndTheUnlock()
    {
        var screen = Show(GameMode.VersusMode, true);
        Assert.True(screen.SpecialScreen.activeSelf && screen.SuccessObj.activeSelf);
        Assert.False(screen.NormalScreen.activeSelf || screen.FailedObj.activeSelf);
        Assert.Equal("200", screen.successCoin.text);
        Assert.Equal(400, PlayerPrefs.GetInt("GameCoins", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("OpponentUnlock03", 0));
        // Starting from 50, a second win leaves 250, so a Versus win adds 200 to an existing
        // total.
        PlayerPrefs.SetInt("GameCoins", 50);
        Show(GameMode.VersusMode, true);
        Assert.Equal(250, PlayerPrefs.GetInt("GameCoins", 0));
    }

    [Fact]
    public void ALossShowsTheFailedPanelAndAnotherModeTheNormalScreenNeitherSaving()
    {
        var screen = Show(GameMode.VersusMode, false);
        Assert.True(screen.SpecialScreen.activeSelf && screen.FailedObj.activeSelf && !screen.SuccessObj.activeSelf);
        Show(GameMode.StoryMode, true);
        Assert.True(screen.NormalScreen.activeSelf && !screen.SpecialScreen.activeSelf);
        Assert.Equal(-1, PlayerPrefs.GetInt("GameCoins", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("OpponentUnlock03", -1));
    }

    [Fact]
    public void MusicWaitsForTheDelayWhilePreviousSoundsStopAtOnce()
    {
        scene.afterBattle.stopPreviousSoundEffectsOnLoad = true;
        Show(GameMode.StoryMode, false);
        // The screen is shown at 0.02 s; after four frames (0.08 s later) only StopSounds is
        // logged, and by six frames (0.12 s) the delayed music and load sound have played.
        Frames(4);
        Assert.Equal("StopSounds", Log());
        Frames(2);
        Assert.Equal("PlayMusic music|PlaySound onLoadSound", Log());
    }

    [Fact]
    public void SubmitGoesToTheMainMenuAndCancelStays()
    {
        var screen = Show(GameMode.StoryMode, false);
        Input.button = "Cancel";
        Frames(1);
        Assert.Same(screen, UFE.currentScreen);
        Input.button = "Submit";
        Frames(1);
        Assert.IsType<MainMenuScreen>(UFE.currentScreen);
        Assert.Equal("PlaySound cancelSound|PlaySound selectSound", Log());
    }
}
