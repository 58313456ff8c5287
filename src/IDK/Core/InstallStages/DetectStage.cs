/*
 * Runs when detection completes. It returns Success unless a subclass overrides
 * EvaluateLaunchConditions to return a failure code, which makes CoreBA quit before planning.
 */
using IDK.Core.Context;
using IDK.Core.ReturnCodes;

namespace IDK.Core.InstallStages
{
    public class DetectStage : InstallStage
    {
        public DetectStage(InstallStageContext installStageContext) : base(installStageContext)
        {
        }

        public override BAReturnCode Execute()
        {
            return EvaluateLaunchConditions();
        }

        protected virtual BAReturnCode EvaluateLaunchConditions()
        {
            return BAReturnCode.Success;
        }
    }
}
