/*
 * Possible outcomes of a version comparison: error cases, same version, upgrade or downgrade.
 */
namespace GUI.ENUM
{
    public enum VerCompareResult
    {
        EXCEPTION_ERROR,
        CURRENT_DEVICE_VERSION_EMPTY,
        CONTAINS_NON_NUMBERIC_CHARACTERS,
        FROMAT_ERROR,
        SAME_VERSION,
        UPDATE_GRADE,
        DOWN_GRADE,
    }
}
