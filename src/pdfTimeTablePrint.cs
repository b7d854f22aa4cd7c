/*
 * Four timetable print choices numbered 1 to 4; zero is unnamed.
 */
namespace School
{

    enum pdfTimeTablePrint
    {
        div = 1,
        divTecher,
        techer,
        teacherSubject
    }
}
