/*
 * Names consent kinds valued 1 to 6, with four aliases of Explicit and Implied.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ConsentTypes
    {
        Explicit = 1,
        Implied = 2,
        Inherited = 3,
        CoordinatedAccess = 4,
        CoordinatedAccessExplicit = 5,
        SharedWithOrg = Explicit,
        Personal = Explicit,
        Client = Explicit,
        Statement = Implied,
        /// <summary>
        /// Removed takes 6, the next value after CoordinatedAccessExplicit, since the aliases above
        /// add no new values.
        /// </summary>
        Removed = 6
    }
}
