using System.Net;

namespace AntiMalwareToolkit
{
    /// <summary>
    /// The proxy that every web request of the program goes through.
    /// </summary>
    public static class WebCheck
    {
        /// <summary>
        /// The proxy described by the settings (with its credentials when proxy authentication is
        /// on) when the proxy is enabled, else the system's default proxy.
        /// </summary>
        public static IWebProxy Proxy
        {
            get
            {
                var settings = Program.Settings;

                if (!settings.ProxyEnabled)
                {
                    return WebRequest.GetSystemWebProxy();
                }

                var proxy = new WebProxy(settings.ProxyAddress, settings.ProxyPort);

                if (settings.ProxyAuth)
                {
                    proxy.Credentials = new NetworkCredential(settings.ProxyUsername, settings.ProxyPassword);
                }

                return proxy;
            }
        }
    }
}
