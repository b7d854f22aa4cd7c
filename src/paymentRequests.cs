/*
 * Payment request targets: creditor is 1, employee is 2 and expenses is 3; zero is unnamed.
 */
namespace School
{
    enum paymentRequests
    {
        forCreditor = 1,
        forEmployee,
        forExpenses
    }
}
