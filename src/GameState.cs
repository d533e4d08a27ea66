/// <summary>
/// Game phases and screens; MENU is 1, and later members count upward.
/// </summary>
public enum GameState
{
    MENU = 1,
    GAME_PLAY,
    LEVEL_COMPLETE,
    LEVEL_FAIL,
    SETTINGS,
    STORE_PAGE,
    LEVEL_SELECTION,
    OTHERS
}
