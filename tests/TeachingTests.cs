/*
 * Checks the tutorial overlays: each of the three must appear under the canvas on its screen after
 * ten frames, go away after one frame of touch or click, and be saved in PlayerPrefs as TeachN.
 * Overlay 3 pauses play with a time scale of 0 until dismissed. A saved flag must survive a reload
 * of prefs from the file, and the first frame must start the SDK in a fixed order.
 */
using UnityEngine;
using Xunit;
using static ExampleScene;

public class TeachingTests : Scene
{
    /// <summary>
    /// This gives null when no active, undestroyed clone exists or when the clone has no parent, so
    /// dismissal may hide, destroy or detach the overlay.
    /// </summary>
    static Transform OverlayParent(int n) => GameObject.Find("Teach" + n + "(Clone)")?.transform.parent;

    static void Shows(int n)
    {
        Frames(10);
        Assert.Same(UFE.canvas.transform, OverlayParent(n));
    }

    // One frame of the touch or click that the test set, then its release.
    static void Dismissed(int n)
    {
        Frames(1);
        Input.touchCount = 0;
        Input.mouseHeld = false;
        Assert.Null(OverlayParent(n));
        Assert.Equal(1, PlayerPrefs.GetInt("Teach" + n, 0));
    }

    [Fact]
    public void EachOverlayShowsOnItsScreenUntilATouchOrClickAndIsSaved()
    {
        Frames(10);
        Assert.Null(OverlayParent(1));
        UFE.ShowScreen(Make<DefaultCharacterSelectionScreen>("CharacterSelection"));
        Shows(1);
        Input.touchCount = 1;
        Dismissed(1);
        Assert.True(scene.teaching.teachstate.IsSelectCharacter);
        UFE.ShowScreen(Make<DefaultStageSelectionScreen>("StageSelection"));
        Shows(2);
        Input.mouseHeld = true;
        Dismissed(2);
        Assert.True(scene.teaching.teachstate.IsSelectStage);
        UFE.battleGUI = Make<UFEScreen>("BattleGUI");
        Shows(3);
        // While the time scale is 0, frames still run but Time.time stops advancing.
        Assert.Equal(0, Time.timeScale);
        Input.touchCount = 1;
        Dismissed(3);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AnOverlaySavedInAnEarlierRunNeverShowsAgain()
    {
        PlayerPrefs.SetInt("Teach1", 1);
        PlayerPrefs.Save();
        // Reset drops the cached prefs, so the new scene reads Teach1 back from the file just
        // saved.
        Host.Reset();
        new ExampleScene();
        UFE.ShowScreen(Make<DefaultCharacterSelectionScreen>("CharacterSelection"));
        Frames(10);
        Assert.Null(OverlayParent(1));
    }

    [Fact]
    public void StartingTeachingStartsTheSdkInItsOrder()
    {
        Assert.Same(GameObject.Find("TelnebexSdk"), TelnebexSdkListener.Instance.gameObject);
        Assert.Equal("Ads: init|Achievements: init|Listener: created " + TelnebexSdkConsts.PACK_NAME + "|Native: tip tick|Native: init", firstFrameLog);
    }
}
