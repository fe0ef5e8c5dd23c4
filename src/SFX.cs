public enum SFX
{
    theme,
    halloweenTheme,
    clickSFX,
    popUpOpen,
    popUpClose,
    openGame,
    button2
}
