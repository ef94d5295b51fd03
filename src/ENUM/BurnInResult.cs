namespace GUI.ENUM
{
    /// <summary>
    /// BURN_IN_UNKNOWN is value zero, the state before any burn result is recorded.
    /// </summary>
    public enum BurnInResult
    {
        BURN_IN_UNKNOWN,
        BURN_IN_SUCCESS,
        BURN_IN_FAIL,
    }
}
