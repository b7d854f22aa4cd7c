/*
 * Three allotment values numbered 1 to 3; zero matches none of them.
 */
namespace School
{
    enum Allotment
    {
        allotmentRr = 1,
        admissionRr,
        dischargeRr
    }
}
