/// <summary>
/// Plain UI state shared between screens, outside the store: no subscriber shows it.
/// </summary>
public static class UIStaticValue
{
    public static eMode GameMode;
    public static eUIPage UIPage;
    public static bool IsTutorial;
    public static bool DailyCheck;
}
