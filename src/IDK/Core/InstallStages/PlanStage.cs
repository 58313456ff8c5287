/*
 * Runs after planning. For a layout, it creates the layout folder and copies the extra files there
 * from the launch folder. For other actions it does nothing, and it returns Success either way.
 */
using IDK.Core.Context;
using IDK.Core.ReturnCodes;
using System.Collections.Generic;
using System.IO;
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.InstallStages
{
    public class PlanStage : InstallStage
    {
        public PlanStage(InstallStageContext installStageContext) : base(installStageContext)
        {
        }

        public override BAReturnCode Execute()
        {
            if (m_bootstrapperCommand.Action == LaunchAction.Layout)
            {
                // Does nothing if the folder already exists.
                Directory.CreateDirectory(m_bootstrapperCommand.LayoutDirectory);
                foreach (string fileName in GetExtraFiles())
                {
                    // Names are relative: "a.cfg" copies StartupDir\a.cfg to
                    // LayoutDirectory\a.cfg. Passing true overwrites an existing copy, and a
                    // missing source file throws.
                    File.Copy(Path.Combine(m_burnVariableProvider.StartupDir, fileName), Path.Combine(m_bootstrapperCommand.LayoutDirectory, fileName), true);
                }
            }

            return BAReturnCode.Success;
        }

        /// <summary>
        /// Empty by default; subclasses override this to name the files to copy.
        /// </summary>
        protected virtual List<string> GetExtraFiles()
        {
            return new List<string>();
        }
    }
}
