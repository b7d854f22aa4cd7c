/*
 * Three priorities rising from Normal as 1 to Urgent as 3; zero is unnamed.
 */
namespace School
{
    enum priorities
    {
        Normal = 1,
        Medium,
        Urgent
    }
}
