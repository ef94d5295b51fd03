namespace GUI.ENUM
{
    /// <summary>
    /// The icons that ToolHelper.GetIconPath maps to RESOURCE/Image/.
    /// </summary>
    public enum IconType
    {
        ICON_INFO,
        ICON_WARING,
        ICON_UPDATE_FAIL,
        ICON_UPDATE_COMPLETE,
    }
}
