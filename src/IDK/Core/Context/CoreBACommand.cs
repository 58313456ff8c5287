/*
 * Parses the raw command line for the /FCode switch.
 */
using System;

namespace IDK.Core.Context
{
    public class CoreBACommand
    {
        public CoreBACommand(string commandLine)
        {
            // Compares whole space-separated tokens, ignoring case: "/fcode" matches, "/FCode:1"
            // does not.
            FCode = Array.Exists(commandLine.Split(' '), arg => arg.Equals("/FCode", StringComparison.OrdinalIgnoreCase));
        }

        public bool FCode { get; private set; }
    }
}
