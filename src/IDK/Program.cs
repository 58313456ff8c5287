/*
 * Creates the Torritix bootstrapper application and passes it to the WiX managed bootstrapper
 * runtime.
 */
using WixToolset.BootstrapperApplicationApi;
using IDK.Torritix.Core.BootstrapperApplication;

namespace IDK
{
    class Program
    {
        static void Main()
        {
            ObteBex ba = new ObteBex();
            ManagedBootstrapperApplication.Run(ba);
        }
    }
}
