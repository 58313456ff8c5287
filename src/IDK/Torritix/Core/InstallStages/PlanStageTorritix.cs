/*
 * Extends the extra-file list from the base plan stage with iProData.ini, the file the detect
 * stage reads from the startup directory, by appending to the list the base returns.
 */
using IDK.Core.BootstrapperApplication;
using IDK.Core.Context;
using IDK.Core.InstallStages;
using System.Collections.Generic;
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Torritix.Core.InstallStages
{
    public class PlanStageTorritix : PlanStage
    {
        public PlanStageTorritix(InstallStageContext installStageContext) : base(installStageContext)
        {

        }
        protected override List<string> GetExtraFiles()
        {
            List<string> fileList = base.GetExtraFiles();

            fileList.Add("iProData.ini");

            return fileList;
        }
    }
}
