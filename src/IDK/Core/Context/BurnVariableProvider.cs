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

        public string StartupDir { get { return m_engine.GetVariableString("WixBundleOriginalSourceFolder"); } }

        public string WixBundleLog { get { return m_engine.GetVariableString("WixBundleLog"); } }
    }
}
