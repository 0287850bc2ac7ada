namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// Holds a service attempt in a public field and adds no behaviour.
    /// </summary>
    public class TelrerelAttemptPanel
    {
        #region Public Variables
        public MbguiServiceAttempt OServiceAttempt;
        #endregion

        public TelrerelAttemptPanel()
        {

        }
    }
}
