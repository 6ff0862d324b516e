using System;
using System.Runtime.InteropServices;
using Agilent.Cdf.Api;

namespace infiniiVisionLauncher
{
    class infiniiVisionLauncher
    {
        static int Main(string[] args)
        {
            int rc = -1;
            try
            {
                // Callbacks register before the native call so the core library can invoke them
                // while launching.
                NativeInterop.RegisterNativeCallbacks();     
                // Combine all command line arguments into one string, separated by spaces
                string commandLine = string.Join(" ", args);
                Console.WriteLine("Before P/Invoke");
                rc = NativeMethods.LaunchInfiniivision(commandLine);
                Console.WriteLine("After P/Invoke");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Waits for Enter so the error stays visible before the console window closes.
                Console.ReadLine();
            }
            return rc;
        }

        static class NativeMethods
        {
            /// <summary>
            /// Plain string with default marshalling goes as an ANSI char* on .NET Framework; Main
            /// returns its rc.
            /// </summary>
            [DllImport("infiniiVisionCore.dll",  EntryPoint = "LaunchInfiniivision")]
            public static extern int LaunchInfiniivision(string commandLine);
        }
    }
}
