/*
 * Two balance sides, debit as 1 and credit as 2; zero is unnamed.
 */
namespace School
{
    enum AccountBalanceType
    {
        debitBalance = 1,
         creditBalance
    }


}
