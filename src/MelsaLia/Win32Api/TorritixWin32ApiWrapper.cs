/*
 * Forwards machine validation to the native API, first resetting the output flag to false and
 * throwing ApplicationException on any non-zero error code, so a normal return always carries
 * zero.
 */
using System;

namespace MelsaLia.Win32Api
{
    public class TorritixWin32ApiWrapper : ITorritixWin32ApiWrapper
    {
        public uint ValidateMachine(string iProDataPath, string logFilePath, ref bool isMachineValidated)
        {
            isMachineValidated = false;
            uint error = TorritixWin32NativeApi.ValidateMachine(iProDataPath, logFilePath, ref isMachineValidated);
            if (error != 0)
            {
                throw new ApplicationException("ValidateMachine failed, error code: " + error);                               
            }

            return error;
        }
    }
}
