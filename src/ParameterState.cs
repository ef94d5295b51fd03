namespace GUI
{
    /// <summary>
    /// The ConverterParameter names that Bool2Visibility parses.
    /// </summary>
    public enum ParameterState
    {
        FORWARD,
        REVERSE,
    }
}
