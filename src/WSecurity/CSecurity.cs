using Shared;

namespace WSecurity
{
    /// <summary>
    /// The security checks of the modules; the workspace only creates it (Sent Items' recall).
    /// </summary>
    public class CSecurity
    {
        public CSecurity(ref Tools roTools)
        {
        }
    }
}
