using System;

namespace UV_Radio_Software
{
    /// <summary>
    /// Names the operating system for PositionControl: "WindowsXP" on Windows XP, the platform and
    /// version elsewhere.
    /// </summary>
    public static class GetOS
    {
        public static string OSstm
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1)
                    return "WindowsXP";
                return os.Platform + " " + os.Version;
            }
        }
    }
}
