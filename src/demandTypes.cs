/*
 * Eight demand types, from regnFee as 1 through pharmacy as 8; zero matches none of them.
 */
namespace School
{
        enum demandTypes
        {
            regnFee = 1,
            consultFee,
            labFee,
            checkUpFee,
            room,
            roomVisit,
            surgeryFee,
            pharmacy
        }
}
