/*
 * Marks an account as regular (1) or irregular (2); zero is unnamed.
 */
namespace School
{
    enum AccountNature
    {
        regular = 1,
        irregular
    }
}
