// Stand-in for the Agilent.Cdf.Api library: each service registers one callback with the core.
using System;
using System.Runtime.InteropServices;

namespace Agilent.Cdf.Api
{
    /// <summary>
    /// Registers one callback per service with infiniiVisionCore.dll: the top-level
    /// RegisterNativeCallbacks calls each service's own RegisterNativeCallbacks in turn, and each
    /// passes a service name and a lambda returning a string, kept in a static readonly field.
    /// </summary>
    public delegate string NativeCallback();

    public static class NativeInterop
    {
        public static void RegisterNativeCallbacks()
        {
            Licensing.Compact.LicensingNativeInterop.RegisterNativeCallbacks();
            Lxi.LxiNativeInterop.RegisterNativeCallbacks();
            Security.SecureStorageNativeInterop.RegisterNativeCallbacks();
            SystemManagement.SystemManagementNativeInterop.RegisterNativeCallbacks();
        }

        // The core keeps the callback, so each caller holds it in a static field.
        [DllImport("infiniiVisionCore.dll", EntryPoint = "RegisterNativeCallback")]
        internal static extern void RegisterNativeCallback(string service, NativeCallback callback);
    }
}

namespace Agilent.Cdf.Api.Licensing.Compact
{
    public static class LicensingNativeInterop
    {
        // No licence exists here: the check always refuses.
        static readonly NativeCallback callback = () => "unlicensed";

        public static void RegisterNativeCallbacks()
        {
            NativeInterop.RegisterNativeCallback("Licensing", callback);
        }
    }
}

namespace Agilent.Cdf.Api.Lxi
{
    public static class LxiNativeInterop
    {
        static readonly NativeCallback callback = () => Environment.MachineName;

        public static void RegisterNativeCallbacks()
        {
            NativeInterop.RegisterNativeCallback("Lxi", callback);
        }
    }
}

namespace Agilent.Cdf.Api.Security
{
    public static class SecureStorageNativeInterop
    {
        static readonly NativeCallback callback =
            () => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        public static void RegisterNativeCallbacks()
        {
            NativeInterop.RegisterNativeCallback("SecureStorage", callback);
        }
    }
}

namespace Agilent.Cdf.Api.SystemManagement
{
    public static class SystemManagementNativeInterop
    {
        static readonly NativeCallback callback = () => Environment.OSVersion.VersionString;

        public static void RegisterNativeCallbacks()
        {
            NativeInterop.RegisterNativeCallback("SystemManagement", callback);
        }
    }
}
