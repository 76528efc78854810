namespace InPlayStatus
{
    /// <summary>
    /// What a character is doing, as the state machines send it (by number, in this order).
    /// </summary>
    public enum CharStatus
    {
        Idle,
        BlackOut,
        Move,
        Attack,
        Guard,
        Skill,
        Gesture,
    }
}
