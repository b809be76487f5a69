/*
 * Builds addresses under one fixed site root and opens them with Process.Start, which on failure
 * either shows an error box or stays silent.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace ZalsaRix
{
    public static class ZalsaRixInternet
    {
        public const string WebSiteUrl = "http://www.zalsarix.com/";

        public static void WebSite()
        {
            // Always passes true, so a failure here is shown to the user.
            NavigateToWeb(WebSiteUrl, true);
        }

        public static string SoftwarePageUrl(string name)
        {
            // Appends name unchanged, so "tool" gives the root followed by "software/tool".
            return WebSiteUrl + "software/" + name;
        }

        /// <summary>
        /// Opens the address in the default browser; a failure is reported only when showError is set.
        /// </summary>
        public static void NavigateToWeb(string url, bool showError)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
                // Every exception is caught, so the caller never learns of a failure.
                if (showError)
                {
                    MessageBox.Show("The web page could not be opened:\n" + url, "ZalsaRix", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
    }
}
