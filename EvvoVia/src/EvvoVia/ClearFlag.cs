/*
 * Names two flags, each pinned to an explicit integer value.
 */
namespace EvvoVia
{
    public enum ClearFlag
    {
        /// <summary>
        /// Values are explicit, so reordering members leaves their integers unchanged.
        /// </summary>
        UserData = 5,
        FingerPrintTemplate = 2
    }
}
