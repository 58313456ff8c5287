/*
 * Customizes the core bootstrapper application for Torritix by supplying a native validation
 * wrapper and swapping in Torritix detect and plan stages. The wrapper is created during interface
 * initialization and injected into the detect stage, so interface initialization has to have run
 * before the stages are built.
 */
using CommonUtils.OsDebugLog;
using IDK.Core.BootstrapperApplication;
using IDK.Core.Context;
using IDK.Core.InstallStages;
using IDK.Torritix.Core.InstallStages;
using MelsaLia.Win32Api;

using WixToolset.BootstrapperApplicationApi;

namespace IDK.Torritix.Core.BootstrapperApplication
{
    public class ObteBex : CoreBA
    {
        /// <summary>
        /// Set in InitializeBAInterfaces and shared with the detect stage; it stays null until that
        /// method runs.
        /// </summary>
        ITorritixWin32ApiWrapper m_torritixWin32ApiWrapper;

        protected override void InitializeBAInterfaces(CoreBAContext coreBAContext)
        {
            base.InitializeBAInterfaces(coreBAContext);

            m_torritixWin32ApiWrapper = new TorritixWin32ApiWrapper();
        }

        protected override void InitializeInstallStages(InstallStageContext installStageContext)
        {
            // Base stages are created first, then the detect and plan stages are replaced with the
            // Torritix versions.
            base.InitializeInstallStages(installStageContext);

            m_detectStage = new DetectStageTorritix(installStageContext, m_torritixWin32ApiWrapper);
            m_planStage = new PlanStageTorritix(installStageContext);
        }
    }
}
