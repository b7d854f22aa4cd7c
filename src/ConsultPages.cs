/*
 * Eight page or tab choices numbered from 0, so mainpage is the default.
 */
namespace School
{
    enum ConsultPages
    {
        mainpage,
        prevConsultTab,
        svcReqTab,
        msgTab,
        opTab,
        refTab,
        bothTab,
        ipTab
    }
}
