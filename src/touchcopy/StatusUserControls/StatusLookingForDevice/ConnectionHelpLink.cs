using System.Diagnostics;
using System.Security.Principal;

namespace touchcopy.StatusUserControls.StatusLookingForDevice
{
    /// <summary>
    /// The identity of the logon session the program runs in.
    /// </summary>
    internal static class CurrentSessionSource
    {
        public static WindowsIdentity Get()
        {
            return WindowsIdentity.GetCurrent();
        }
    }

    internal static class SessionLookup
    {
        /// <summary>
        /// Finds the account of the session, as "DOMAIN\user".
        /// </summary>
        public static string Find(WindowsIdentity identity)
        {
            return identity.Name;
        }
    }

    internal static class SessionInfoReader
    {
        /// <summary>
        /// Reads the domain, when there is one, and the user name out of the account.
        /// </summary>
        public static string[] Read(string account)
        {
            return account.Split('\\');
        }
    }

    internal static class CurrentUserName
    {
        public static string Get(string[] sessionInfo)
        {
            return sessionInfo[sessionInfo.Length - 1];
        }
    }

    internal static class CurrentUserDomain
    {
        public static string Get(string[] sessionInfo)
        {
            return sessionInfo.Length > 1 ? sessionInfo[0] : "";
        }
    }

    internal static class HelpUrlBuilder
    {
        public static string Build(string queryFormat, params object[] values)
        {
            return string.Format(queryFormat, values);
        }
    }

    internal static class UrlFormatter
    {
        public static string Format(string urlFormat, params object[] values)
        {
            return string.Format(urlFormat, values);
        }
    }

    internal static class BrowserLauncher
    {
        /// <summary>
        /// Opens the address in the default browser.
        /// </summary>
        public static void Open(string url)
        {
            Process.Start(url);
        }
    }
}
