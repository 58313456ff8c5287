/*
 * Carries the command, variable provider and parsed switches that CoreBA.Run builds and that each
 * InstallStage copies into its fields.
 */
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.Context
{
    public class InstallStageContext
    {
        public IBootstrapperCommand BootstrapperCommand;
        public BurnVariableProvider BurnVariableProvider;
        public CoreBACommand CoreBACommand;
    }
}
