/*
 * Six book states, from Available as 1 to Returned as 6; zero is unnamed.
 */
namespace School
{
    enum bookStatus
    {
        Available = 1,
        Issued,
        Renewed,
        Damaged,
        Lost,
        Returned
    }
}
