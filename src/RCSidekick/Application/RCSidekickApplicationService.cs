/*
 * Declares an application service class that has only an empty constructor and holds no state.
 */
namespace RCSidekick.Application
{
    public class RCSidekickApplicationService
    {
        public RCSidekickApplicationService()
        {

        }
    }
}
