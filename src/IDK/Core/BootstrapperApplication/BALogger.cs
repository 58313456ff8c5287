/*
 * Process-wide logger that passes each message to the engine given to Initialize. The engine
 * always receives Standard level, and the caller's level becomes a text prefix, as in "Info:
 * started".
 */
using WixToolset.BootstrapperApplicationApi;

namespace IDK.Core.BootstrapperApplication
{
    public class BALogger
    {
        public static readonly BALogger Instance = new BALogger();

        private IEngine m_engine;

        public void Initialize(IEngine engine)
        {
            m_engine = engine;
        }

        /// <summary>
        /// Initialize must have run first, or m_engine is null and this throws.
        /// </summary>
        public void Log(CommonUtils.OsDebugLog.LogLevel level, string message)
        {
            m_engine.Log(LogLevel.Standard, level + ": " + message);
        }
    }
}
