/*
 * Student states with gapped numbering; created has no explicit value, so it is 0.
 */
namespace School
{
    enum studentStatus
    {
        created,
        admitted,
        newStudent,
        continuing = 4,
        suspended,
        /// <summary>
        /// Values jump here, leaving 3 and 6 to 10 unnamed; continued becomes 14 and others ends at
        /// 31.
        /// </summary>
        promotee = 11,
        irregular = 13,
        continued,
        promoted = 24,
        demoted,
        passedOut = 27,
        tcIssued,
        disbanded,
        dismissed,
        others
    }
}
