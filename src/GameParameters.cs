/// <summary>
/// Two static values that persist across Host.Load, which replaces scene scripts but not statics.
/// </summary>
public static class GameParameters {
    public static bool useStarsSystem;
    public static int currentLevel;
}
