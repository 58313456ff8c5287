/*
 * Base class for the stages CoreBA runs after each engine phase. The constructor copies the
 * context's members into protected fields for subclasses to use. Execute returns a BAReturnCode,
 * and any value other than Success makes CoreBA quit with that number as the exit code.
 */
using IDK.Core.Context;
using IDK.Core.ReturnCodes;
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.InstallStages
{
    public abstract class InstallStage
    {
        protected IBootstrapperCommand m_bootstrapperCommand;
        protected BurnVariableProvider m_burnVariableProvider;
        protected CoreBACommand m_coreBACommand;

        protected InstallStage(InstallStageContext installStageContext)
        {
            m_bootstrapperCommand = installStageContext.BootstrapperCommand;
            m_burnVariableProvider = installStageContext.BurnVariableProvider;
            m_coreBACommand = installStageContext.CoreBACommand;
        }

        public abstract BAReturnCode Execute();
    }
}
