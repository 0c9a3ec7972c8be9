using UnityEngine;
using Xunit;
using static ExampleScene;

public class RotateTests : Scene
{
    // Two frames with the left button held and Mouse X 0.5, then the release: the angle about the vertical axis.
    float Drag()
    {
        Input.mouseHeld = true;
        Input.mouseX = 0.5f;
        Frames(2);
        Input.mouseHeld = false;
        Frames(2);
        return scene.rawImage.CharacterRotate.transform.eulerAngles.y;
    }

    [Fact]
    public void OnlyADragStartedOnTheRawImageTurnsTheCharacterUntilRelease()
    {
        Assert.Equal(0f, Drag());
        scene.rawImage.OnPointerDown(null);
        Assert.Equal(-10f, Drag());
        scene.rawImage.OnPointerUp(null);
        Assert.Equal(-10f, Drag());
    }
}
