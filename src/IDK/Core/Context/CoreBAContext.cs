/*
 * Carries the engine and command that CoreBA hands to InitializeBAInterfaces.
 */
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.Context
{
    public class CoreBAContext
    {
        public IEngine Engine;
        public IBootstrapperCommand BootstrapperCommand;
    }
}
