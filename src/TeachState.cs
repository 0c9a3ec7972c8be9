using UnityEngine;

/// <summary>
/// Which tutorial overlays the player has dismissed; Teaching sets the flags.
/// </summary>
public class TeachState : MonoBehaviour
{
    public bool IsSelectCharacter;
    public bool IsSelectStage;
}
