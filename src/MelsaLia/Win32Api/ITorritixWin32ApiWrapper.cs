/*
 * Native machine-validation call, injected into the detect stage through this interface.
 */
namespace MelsaLia.Win32Api
{
    public interface ITorritixWin32ApiWrapper
    {
        uint ValidateMachine(string iProDataPath, string logFilePath, ref bool isMachineValidated);
    }
}
