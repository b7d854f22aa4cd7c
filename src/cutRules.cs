/*
 * Three cut rules numbered 1 to 3; zero matches none of them.
 */
namespace School
{
    enum cutRules
    {
        onlyWhenSufficient = 1,
        followGeneralRule,
        cutSingleRs
    }
}
