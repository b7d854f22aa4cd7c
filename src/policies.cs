/*
 * Rate policies take the odd values 1 to 7 and amount policies the even values 2 to 8.
 */
namespace School
{
    enum policies
    {
        rate4Service = 1,
        amount4Service,
        rate4Bill,
        amount4Bill,
        rate4CardPeriod,
        amount4CardPeriod,
        rate4OneYear,
        amount4OneYear
    }
}
