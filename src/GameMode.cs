/// <summary>
/// Lists the kinds of game session; None is first, so it is the default.
/// </summary>
public enum GameMode
{
    None,
    StoryMode,
    VersusMode,
    TrainingRoom,
    NetworkGame,
    WatchMode
}
