/*
 * Stage results; on failure, the numeric value becomes the process exit code.
 */
namespace IDK.Core.ReturnCodes
{
    public enum BAReturnCode
    {
        Success = 0,
        MachineValidationFailed = 1
    }
}
