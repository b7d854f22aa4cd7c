/*
 * Account kinds are numbered from 0, so the default value is stockRegister.
 */
namespace School
{
    enum AccountType
    {
        stockRegister = 0,
        cashorBankAccounts,
        others,
        balancingDetailsRequired,
        currentAccounts,
        capitalAccounts

    }
}
