/*
 * Eight employee states numbered 1 to 8, with joined first and inService last.
 */
namespace School
{
    enum empStatus
    {
        joined = 1,
        resigned,
        dismissed,
        transfered,
        notJoined,
        onLeave,
        absent,
        inService

    }
}
