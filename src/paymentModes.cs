/*
 * Five payment modes, from cash as 1 through debitCard as 5; zero is unnamed.
 */
namespace School
{
    enum paymentModes //paymentModes
    {
        cash = 1,
        cheque,
        demandDraft,
        creditCard,
        debitCard
    }
}
