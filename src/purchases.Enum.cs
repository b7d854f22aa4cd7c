/*
 * Purchase and return kinds, plus their stc variants, numbered 1 to 4.
 */
namespace School
{
    enum purchases
    {
        purchase = 1,
        returns,
        stcPurchase,
        stcReturns
    }
}
