/// <summary>
/// Seven game modes, from main menu to defeat, valued 0 to 6.
/// </summary>
public enum GameMode
{
    MainMenu = 0,
    SelectServer = 1,
    SelectCharacter = 2,
    SearchServer = 3,
    Gameplay = 4,
    Pause = 5,
    Defeat = 6
}
