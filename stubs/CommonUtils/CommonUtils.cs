// Stand-in for CommonUtils, a separate library not in this repository. Authenticode can't be checked
// here: a missing or empty file counts as unsigned, any other as signed.
using System.IO;

namespace CommonUtils.OsDebugLog
{
    public enum LogLevel { Info }
}

namespace CommonUtils.OsSystem
{
    public enum WinVerifyTrustResult : uint { Success = 0, FileNotSigned = 0x800B0100 }

    public static class WinTrust
    {
        public static WinVerifyTrustResult VerifyEmbeddedSignature(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            return file.Exists && file.Length > 0 ? WinVerifyTrustResult.Success : WinVerifyTrustResult.FileNotSigned;
        }
    }
}
