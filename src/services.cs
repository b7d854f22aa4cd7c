/*
 * Ten services numbered 1 to 10, with int as the explicit underlying type.
 */
namespace School
{
    enum services : int
    {
        Cosulting = 1,
        Visiting,
        Pharmacy,
        checkups,
        Canteen,
        Laboratry,
        RoomRent,
        registration,
        regnCumBkg,
        purchases
    }
}
