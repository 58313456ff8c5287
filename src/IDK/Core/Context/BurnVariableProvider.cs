/*
 * Reads Burn variables from the engine each time they are accessed: the folder the bundle was
 * launched from and the bundle log path.
 */
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.Context
{
    public class BurnVariableProvider
    {
        private IEngine m_engine;

        public BurnVariableProvider(IEngine engine)
        {
            m_engine = engine;
        }

        public string StartupDir => m_engine.GetVariableString("WixBundleOriginalSourceFolder");

        public string WixBundleLog => m_engine.GetVariableString("WixBundleLog");
    }
}
