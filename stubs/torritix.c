/* Stand-in for torritix.dll, the native PreInstallHook, which is not available here.
   It logs the call and never validates the machine. */
#include <stdio.h>

unsigned int ValidateMachine(const char *iProDataPath, const char *logFilePath, int *isMachineValidated)
{
    FILE *file = fopen(iProDataPath, "r");

    if (file == NULL)
    {
        return 2; /* ERROR_FILE_NOT_FOUND */
    }
    fclose(file);
    file = fopen(logFilePath, "a");
    if (file != NULL)
    {
        fprintf(file, "%s: not validated\n", iProDataPath);
        fclose(file);
    }
    *isMachineValidated = 0;
    return 0;
}
