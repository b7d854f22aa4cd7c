/*
 * Daily, monthly and yearly balance periods take the values 1, 2 and 3.
 */
namespace School
{
    enum AccountBalancePeriod
    {
        daily = 1,
        monthly,
        yearly
    }
}
