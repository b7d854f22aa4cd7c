/*
 * Four calculation bases numbered 1 to 4: service, bill, card period and one year.
 */
namespace School
{
    enum calculations
    {
        onService = 1,
        onBill,
        onCardPeriod,
        onOneYear
    }
}
