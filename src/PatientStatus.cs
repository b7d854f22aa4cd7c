/*
 * Ten patient states numbered 1 to 10, with unRegd as 10; zero is unnamed.
 */
namespace School
{
    enum PatientStatus
    {
        regdOp = 1,
        consulted,
        admitted,
        discharged,
        reOp,
        reAdmitted,
        referred,
        expired,
        regdIp,
        unRegd
    }
}
