/*
 * Builds and shows a modal About dialog: the static Show creates a window, fills its XAML-declared
 * controls from the arguments, and blocks in ShowDialog until the OK button's handler closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalsaRix.Windows
{
    /// <summary>
    /// Interaction logic for WindowAbout.xaml
    /// </summary>
    public partial class WindowAbout : Window
    {
        public WindowAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the About window as a modal dialog of owner. A null or empty description or note is hidden.
        /// </summary>
        public static void Show(Window owner, string name, string version, string years, ImageSource icon, string description, ZalsaRixLicense license, string note)
        {
            WindowAbout window = new WindowAbout();
            window.Owner = owner;
            window.Title = "About " + name;
            window.imageIcon.Source = icon;
            window.labelName.Content = name;
            window.labelVersion.Content = "Version " + version;
            // The years argument is inserted verbatim, so a range or a single year appears exactly
            // as the caller passes it.
            window.labelYears.Content = "© " + years + " ZalsaRix";
            window.labelLicense.Content = GetLicenseText(license);
            SetOptionalText(window.textDescription, description);
            SetOptionalText(window.textNote, note);
            // ShowDialog returns only after the window closes, so Show blocks its caller until
            // then.
            window.ShowDialog();
        }

        private static string GetLicenseText(ZalsaRixLicense license)
        {
            switch (license)
            {
                case ZalsaRixLicense.FreeForEducational: return "Free for educational use";
                // Any license value without its own case falls back to its enum member name.
                default: return license.ToString();
            }
        }

        private static void SetOptionalText(TextBlock textBlock, string text)
        {
            textBlock.Text = text;
            // Collapsed rather than Hidden, so an absent description or note takes no layout
            // space.
            textBlock.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
