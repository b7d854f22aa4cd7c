/*
 * Three values: unRegd is 1, external is 2 and register is 3; zero is unnamed.
 */
namespace School
{
    enum Unregd
    {
        unRegd = 1,
        external,
        register
    }
}
