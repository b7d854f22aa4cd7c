/*
 * Two account balance natures, numbered from 1, so zero matches neither.
 */
namespace School
{
    enum AccountBalanceNature
    {
        balanced = 1,
        totaled
    }
}
