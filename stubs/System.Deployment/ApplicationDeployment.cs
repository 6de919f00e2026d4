// Stand-in for System.Deployment's ApplicationDeployment (ClickOnce), which Mono does not have. Only the members
// that LanraVex calls: the program is never ClickOnce-deployed here, so IsNetworkDeployed is false and the
// version is the program's own assembly version.
using System.Reflection;

namespace System.Deployment.Application
{
    /// <summary>
    /// The deployment of the running program
    /// </summary>
    public class ApplicationDeployment
    {
        /// <summary>
        /// Whether the program was deployed with ClickOnce; never here
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// The running program's deployment
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { return new ApplicationDeployment(); }
        }

        /// <summary>
        /// The version of the running program
        /// </summary>
        public Version CurrentVersion
        {
            get { return Assembly.GetEntryAssembly().GetName().Version; }
        }
    }
}
