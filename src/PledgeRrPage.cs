/*
 * Three page values numbered 1 to 3; zero matches none of them.
 */
namespace School
{
    enum PledgeRrPage
    {
        pledgeRr = 1,
        pendencyRr,
        disposalRr
    }
}
