/*
 * Seven insurance service kinds numbered 1 to 7; the trailing comma is allowed in C#.
 */
namespace School
{
    enum insuranceServices
    {
        services = 1,
        subServices,
        labTestGroup,
        labTest,
        surgeries,
        surgeryTypes,
        roomCategories,
    }
}
