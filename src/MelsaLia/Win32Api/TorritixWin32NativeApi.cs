/*
 * P/Invoke declaration of ValidateMachine in torritix.dll, which takes two paths and a
 * by-reference bool.
 */
using System.Runtime.InteropServices;

namespace MelsaLia.Win32Api
{
    internal static class TorritixWin32NativeApi
    {
        [DllImport("torritix.dll")]
        internal static extern uint ValidateMachine(string iProDataPath, string logFilePath, ref bool isMachineValidated);
    }
}
