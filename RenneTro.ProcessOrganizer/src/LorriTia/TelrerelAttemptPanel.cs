/*
 * Holds one public MbguiServiceAttempt field, which stays null until it is assigned.
 */
namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiAttemptPanel
    {
        #region Public Variables
        public MbguiServiceAttempt OServiceAttempt;
        #endregion

        public MbguiAttemptPanel()
        {

        }
    }
}
