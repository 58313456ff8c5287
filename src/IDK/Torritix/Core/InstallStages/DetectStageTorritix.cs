/*
 * Adds a Torritix machine check to launch-condition evaluation, run only after the base conditions
 * succeed. It verifies the embedded signature of torritix.dll in the bootstrapper working folder
 * and derives a hook log path from the bundle log. It then asks the native wrapper to validate the
 * machine against iProData.ini from the startup directory. A signature failure throws; otherwise
 * the result becomes Success or MachineValidationFailed.
 */
using IDK.Core.BootstrapperApplication;
using IDK.Core.Context;
using IDK.Core.InstallStages;
using IDK.Core.ReturnCodes;
using System.IO;
using MelsaLia.Win32Api;
using System;
using CommonUtils.OsSystem;
using CommonUtils.OsDebugLog;

namespace IDK.Torritix.Core.InstallStages
{
    public class DetectStageTorritix : DetectStage
    {
        private ITorritixWin32ApiWrapper m_torritixWin32ApiWrapper;

        public DetectStageTorritix(InstallStageContext installStageContext, ITorritixWin32ApiWrapper torritixWin32ApiWrapper) : base(installStageContext)
        {
            m_torritixWin32ApiWrapper = torritixWin32ApiWrapper;
        }

        protected override BAReturnCode EvaluateLaunchConditions()
        {
            BAReturnCode ret = base.EvaluateLaunchConditions();
            if (ret == BAReturnCode.Success)
            {
                ret = EvaluateTorritixMachine();
            }

            return ret;
        }
        private BAReturnCode EvaluateTorritixMachine()
        {
            // Defaults to failure, so any path that does not meet the success check below reports
            // MachineValidationFailed.
            BAReturnCode ret = BAReturnCode.MachineValidationFailed;
            bool isMachineValidated = false;

            string torritixDllFilePath = Path.Combine(m_bootstrapperCommand.BootstrapperWorkingFolder, "torritix.dll");
            string iProDataPath = Path.Combine(m_burnVariableProvider.StartupDir, "iProData.ini");

            BALogger.Instance.Log(LogLevel.Info, "Verifying PreInstallHook signature");
            // Throwing here stops detection before validation is called, even with FCode set,
            // because FCode is only consulted after both checks.
            WinVerifyTrustResult result = WinTrust.VerifyEmbeddedSignature(torritixDllFilePath);
            if (result != WinVerifyTrustResult.Success)
            {
                throw new Exception(string.Format(
                    "Couldn't verify the signature of \"{0}\", WinVerifyTrustResult = {1}",
                    torritixDllFilePath,
                    result));
            }

            BALogger.Instance.Log(LogLevel.Info, "Loading torritix.dll...");              
            string torritixDllLogFilePath = m_burnVariableProvider.WixBundleLog;
            // Replaces the bundle log's extension, e.g. "Setup_123.log" becomes
            // "Setup_123_PreInstallHook.log"; with no extension the suffix is simply appended.
            int index = Path.HasExtension(torritixDllLogFilePath) ? torritixDllLogFilePath.LastIndexOf(".") : -1;
            if (index != -1)
            {
                torritixDllLogFilePath = torritixDllLogFilePath.Substring(0, index) + "_PreInstallHook.log";
            }
            else
            {
                torritixDllLogFilePath += "_PreInstallHook.log";
            }

            BALogger.Instance.Log(LogLevel.Info, "Validating machine...");
            // The flag counts only together with a zero return; with the shown wrapper a non-zero
            // code throws instead, so it propagates as an exception rather than as
            // MachineValidationFailed.
            uint validationRet = m_torritixWin32ApiWrapper.ValidateMachine(iProDataPath, torritixDllLogFilePath, ref isMachineValidated);

            // /FCode should always pass.
            if (m_coreBACommand.FCode || (validationRet == 0 && isMachineValidated)) 
            {
                ret = BAReturnCode.Success;
            }

            return ret;
        }
    }
}
