/*
 * One daily basis and five monthly variants, numbered 1 to 6 in the order listed.
 */
namespace School
{
    enum interestPolicy
    {
    dailyBasis = 1,
    monthlyBasisPartOf7Days7Days,
    monthlyBasisPartOf7DaysDailyBasis,
    monthlyBasisPartOf15Days15days,
    montlyBsisPartOf15DaysDailyBasis,
    monthlyBasisPartOfMonthOneMonth
    }
}
