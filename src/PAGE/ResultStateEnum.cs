/*
 * Declares a general processing state and the named steps of a firmware update.
 */
namespace GUI.PAGE
{
    public enum ResultState
    {
        UNKNOWN,
        PROCESSING,
        STOP
    }

    public enum UpdateState
    {
        WRITING_NEW_FIRMWARE,
        UPDATING_MCU_FIRMWARE,
        REMOVING_CURRENT_FIRMWARE,
    }
}
