/*
 * Public contract whose one member receives a new status string from callers.
 */
namespace School
{
   public interface ISplashForm
    {
       void SetStatusInfo(string NewStatusInfo);
       
    }
}
