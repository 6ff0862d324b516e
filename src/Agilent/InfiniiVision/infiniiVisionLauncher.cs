/*
 * Registers native callbacks for licensing, LXI, secure storage and system management, then passes
 * the space-joined command-line arguments to a native launch function in infiniiVisionCore.dll and
 * returns its result as the exit code. If anything throws, the exception is printed, a console
 * line is awaited, and -1 is returned.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.Cdf.Api.Licensing.Compact;
using Agilent.Cdf.Api.Lxi;
using Agilent.Cdf.Api.Security;
using Agilent.Cdf.Api.SystemManagement;

namespace Agilent.InfiniiVision
{
    class infiniiVisionLauncher
    {
        static int Main(string[] args)
        {
            int result = -1;

            try
            {
                LicensingNativeInterop.RegisterNativeCallbacks();
                LxiNativeInterop.RegisterNativeCallbacks();
                SecureStorageNativeInterop.RegisterNativeCallbacks();
                SystemManagementNativeInterop.RegisterNativeCallbacks();
                // Pass command line argument, if any
                string commandLine = string.Join(" ", args);

                result = NativeMethods.LaunchInfiniivision(commandLine);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                Console.ReadLine();
            }

            return result;
        }

        static class NativeMethods
        {
            [DllImport("infiniiVisionCore.dll", EntryPoint = "LaunchInfiniivision")]
            public static extern int LaunchInfiniivision(string commandLine);
        }
    }
}
