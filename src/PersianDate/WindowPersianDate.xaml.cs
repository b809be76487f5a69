/*
 * Runs a two-way date converter window: one panel takes a Persian day, month and year and shows
 * the matching Gregorian date, and the other takes a Gregorian date and shows the matching Persian
 * one, each written in the format picked in that panel's combo box. Saved settings supply the
 * window position, language, formats, font sizes and bold flags when the window is built, and they
 * are written back when it closes. Each panel follows the same path: a Set...DateElements call
 * raises the panel's updating flag, writes day, month and year, then clears the flag, recomputes
 * the day limit and redraws the output. The change handlers, attached only once the window has
 * loaded, repeat the limit and redraw steps for user edits. A one-second dispatcher timer keeps a
 * header clock current.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Windows.Threading;
using System.Globalization;
using PersianDate.Forms;
using ZalsaRix;
using ZalsaRix.Windows;
using ZalsaRix.Library;
using System.Threading;
using System.Diagnostics;
using PersianDate.Controls;

namespace PersianDate
{
    /// <summary>
    /// Interaction logic for WindowPersianDate.xaml
    /// </summary>
    public partial class WindowPersianDate : Window
    {
        #region "Global Variables"

        /// <summary>
        /// Day and year pickers for each panel, taken from the Content of the named panels in the
        /// constructor; the as-casts leave a field null if its panel holds some other control type.
        /// </summary>
        ComboNumber persianDay;
        ComboBox persianMonth;
        ComboNumber persianYear;
        ComboNumber gregorianDay;
        ComboBox gregorianMonth;
        ComboNumber gregorianYear;

        /// <summary>
        /// One converter serves both directions, month lengths and formatting; it must exist before
        /// PersianNow and GregorianNow run at the end of the constructor.
        /// </summary>
        DateConverter dateconverter;

        /// <summary>
        /// Per-panel guards read by DisplayPersian and DisplayGregorian. While a guard is true the
        /// output label is not redrawn, so the three writes in a Set...DateElements call give one
        /// redraw at the end, not one for each partly set date.
        /// </summary>
        bool isPersianUpdating;
        bool isGregorianUpdating;

        public enum DisplayLanguage { Farsi, English }
        /// <summary>
        /// Current UI language, set by SetFarsiLanguage or SetEnglishLanguage, read to pick the
        /// error text and saved back as 0 or 1 on closing.
        /// </summary>
        DisplayLanguage UserLanguage;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Constructor
        /// </summary>
        public WindowPersianDate()
        {
            // Must run first, because every named control used below is created here.
            InitializeComponent();

            //Position Window To Setting
            this.Left = Properties.Settings.Default.Location.X;
            // Together with Left, this restores the point that Window_Closing stores as a
            // System.Drawing.Point.
            this.Top = Properties.Settings.Default.Location.Y;

            //Timer For Clock
            DispatcherTimer timer = new DispatcherTimer();
            // DispatcherTimer raises Tick on the UI thread, so timer_Tick can set the label
            // without marshalling.
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();

            //Set Control Variables
            persianDay = this.panelPersianDay.Content as ComboNumber;
            // Month pickers are plain combo boxes: the selected item's Tag gives the month number
            // for conversion, while SelectedIndex is written as month minus one.
            persianMonth = this.panelPersianMonth.Content as ComboBox;
            persianYear = this.panelPersianYear.Content as ComboNumber;
            
            gregorianDay = this.panelGregorianDay.Content as ComboNumber;
            gregorianMonth = this.panelGregorianMonth.Content as ComboBox;
            gregorianYear = this.panelGregorianYear.Content as ComboNumber;

            // Both guards start true, so nothing is displayed until the first Set...DateElements
            // call has finished.
            isPersianUpdating = true;
            isGregorianUpdating = true;

            dateconverter = new DateConverter();

            //Language
            switch (Properties.Settings.Default.Language)
            {
                // A stored 0 selects Farsi and 1 selects English; any other value falls back to
                // Farsi, which matches the mapping Window_Closing writes.
                case 0:
                    SetFarsiLanguage();
                    break;
                case 1:
                    SetEnglishLanguage();
                    break;
                default:
                    SetFarsiLanguage();
                    break;
            }

            // Restored format text; GetPersianFormat and GetGregorianFormat fall back to this Text
            // when no list item is selected.
            this.comboboxPersianFormat.Text = Properties.Settings.Default.PersianFormat;
            this.comboboxGregorianFormat.Text = Properties.Settings.Default.GregorianFormat;

            this.sliderPersianSize.Value = Properties.Settings.Default.PersianSize;
            this.sliderGregorianSize.Value = Properties.Settings.Default.GregorianSize;

            this.buttonPersianBold.IsChecked = Properties.Settings.Default.PersianBold;
            this.buttonGregorianBold.IsChecked = Properties.Settings.Default.GregorianBold;

            //Default Persian Day
            persianDay.SetNumberList(1, 31);

            //Default Gregorian Day
            gregorianDay.SetNumberList(1, 31);

            //Show Persian And Gregorian Now Date
            PersianNow();
            // PersianNow and GregorianNow each call SetNumberList with the current year and the
            // year thirty earlier, for example 1403 and 1373. They then set their panel to today,
            // which clears that panel's guard and shows its first output.
            GregorianNow();
        }

        /// <summary>
        /// Window Loaded
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Attach Event Of Controls
            persianDay.NumberChanged += new RoutedEventHandler(persianDay_NumberChanged);
            // Handlers are attached only here, after the constructor has already written every
            // control, so those first writes never reach the change handlers.
            persianMonth.SelectionChanged += new SelectionChangedEventHandler(persianMonth_SelectionChanged);
            persianYear.NumberChanged += new RoutedEventHandler(persianYear_NumberChanged);
            comboboxPersianFormat.SelectionChanged += new SelectionChangedEventHandler(comboboxPersianFormat_SelectionChanged);

            gregorianDay.NumberChanged += new RoutedEventHandler(gregorianDay_NumberChanged);
            gregorianMonth.SelectionChanged += new SelectionChangedEventHandler(gregorianMonth_SelectionChanged);
            gregorianYear.NumberChanged += new RoutedEventHandler(gregorianYear_NumberChanged);
            comboboxGregorianFormat.SelectionChanged += new SelectionChangedEventHandler(comboboxGregorianFormat_SelectionChanged);

            persianDay.Focus();
        }

        /// <summary>
        /// Window Closing
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //Save Window Position
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                // Position is saved only in the Normal state; a minimized or maximized window
                // leaves the last saved point unchanged. Left and Top are truncated to int, so
                // 120.6 becomes 120.
                Properties.Settings.Default.Location = new System.Drawing.Point((int)this.Left, (int)this.Top);
            }
            // Maps the language back to the numbers read in the constructor: Farsi 0, English 1.
            switch (UserLanguage)
            {
                case DisplayLanguage.Farsi:
                    Properties.Settings.Default.Language = 0;
                    break;
                case DisplayLanguage.English:
                    Properties.Settings.Default.Language = 1;
                    break;
                default:
                    Properties.Settings.Default.Language = 0;
                    break;
            }

            Properties.Settings.Default.PersianFormat = comboboxPersianFormat.Text;
            Properties.Settings.Default.GregorianFormat = comboboxGregorianFormat.Text;

            // Casting to byte drops the fraction, so a slider value of 14.7 is saved as 14.
            Properties.Settings.Default.PersianSize = (byte)sliderPersianSize.Value;
            Properties.Settings.Default.GregorianSize = (byte)sliderGregorianSize.Value;

            // IsChecked is read through Value, so these lines expect both toggle buttons to hold
            // true or false rather than null.
            Properties.Settings.Default.PersianBold = this.buttonPersianBold.IsChecked.Value;
            Properties.Settings.Default.GregorianBold = this.buttonGregorianBold.IsChecked.Value;

            // Save persists every value assigned above; without it the changes last only for this
            // run.
            Properties.Settings.Default.Save();
        }

        [Conditional("DEBUG")]
        private void Temp___()
        {
        }

        /// <summary>
        /// Timer Calcualte For Clock
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // Format T with the invariant culture gives a 24-hour time such as 14:05:09, whatever
            // the system culture is.
            this.labelHeaderTime.Content = System.DateTime.Now.ToString("T", CultureInfo.InvariantCulture);
        }

        #endregion

        #region "Event Handler: Global"

        /// <summary>
        /// Event Menu Click: Exit
        /// </summary>
        private void menuExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event Menu Click: Website
        /// </summary>
        private void menuWebSite_Click(object sender, RoutedEventArgs e)
        {
            ZalsaRixInternet.WebSite();
        }

        /// <summary>
        /// Event Menu Click: Updates
        /// </summary>
        private void menuUpdates_Click(object sender, RoutedEventArgs e)
        {
            ZalsaRixInternet.NavigateToWeb(ZalsaRixInternet.SoftwarePageUrl("persiandate"), true);
        }

        /// <summary>
        /// Event Menu Click: About
        /// </summary>
        private void menuAbout_Click(object sender, RoutedEventArgs e)
        {
            // The version text comes from the running assembly's name, and the icon loads from a
            // relative resource URI.
            WindowAbout.Show(this, "PersianDate", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), "2009-2011", new BitmapImage(new Uri("/Resources/PersianDate.ico", UriKind.Relative)), null, ZalsaRixLicense.FreeForEducational, "");
        }

        /// <summary>
        /// Event Menu Click: Swap
        /// </summary>
        private void menuSwap_Click(object sender, RoutedEventArgs e)
        {
            // Both conversions are read before either panel is written, because
            // SetGregorianDateElements changes the Gregorian inputs that
            // ProvideGregorianToPersianDate reads. Example: Persian 1402/01/01 and Gregorian
            // 2024/03/20 become Gregorian 2023/03/21 and Persian 1403/01/01.
            DateTime gregorianTemp = ProvidePersianToGregorianDate();
            PersianDateTime persianTemp = ProvideGregorianToPersianDate();

            SetGregorianDateElements(gregorianTemp.Year, gregorianTemp.Month, gregorianTemp.Day);
            SetPersianDateElements(persianTemp.Year, persianTemp.Month, persianTemp.Day);
        }

        /// <summary>
        /// Event Menu Click: GregorianCalendar
        /// </summary>
        private void menuGregorianCalendar_Click(object sender, RoutedEventArgs e)
        {
            WindowGregorianCalendar windowGregorainCalendar = new WindowGregorianCalendar();
            windowGregorainCalendar.Owner = this;

            // Only a true dialog result copies the picked date into the Gregorian panel; a
            // cancelled dialog leaves the panel untouched.
            if (windowGregorainCalendar.ShowDialog() == true)
            {
                DateTime gregorianDate = windowGregorainCalendar.GetDate;
                SetGregorianDateElements(gregorianDate.Year, gregorianDate.Month, gregorianDate.Day);
            }
        }

        #endregion

        #region "Event Handler: Language"

        /// <summary>
        /// Event Checked: LanEn
        /// </summary>
        private void buttonLanEn_Checked(object sender, RoutedEventArgs e)
        {
            SetEnglishLanguage();
        }

        /// <summary>
        /// Event Checked: LanFa
        /// </summary>
        private void buttonLanFa_Checked(object sender, RoutedEventArgs e)
        {
            SetFarsiLanguage();
        }

        /// <summary>
        /// Set Farsi Language For Program
        /// </summary>
        private void SetFarsiLanguage()
        {
            UserLanguage = DisplayLanguage.Farsi;

            // GetValueOrDefault gives false for both false and null, so the button is checked
            // unless it already is. If setting it raises Checked and re-enters this method, the
            // button is already checked at that point, so the re-entry does not recurse further.
            if (buttonLanFa.IsChecked.GetValueOrDefault() == false || buttonLanFa.IsChecked.HasValue == false)
            {
                buttonLanFa.IsChecked = true;
            }
            // The other button is cleared only when it holds true, which keeps the pair exclusive.
            if (buttonLanEn.IsChecked.GetValueOrDefault() == true && buttonLanEn.IsChecked.HasValue == true)
            {
                buttonLanEn.IsChecked = false;
            }

            // Farsi titles are right aligned; SetEnglishLanguage switches them back to left.
            labelPersianTitle.HorizontalContentAlignment = HorizontalAlignment.Right;
            labelGregorianTitle.HorizontalContentAlignment = HorizontalAlignment.Right;

            labelPersianTitle.Content = "تبدیل تاریخ شمسی به میلادی";
            labelGregorianTitle.Content = "تبدیل تاریخ میلادی به شمسی";

            panelPersianDay.Title = "روز";
            panelPersianMonth.Title = "ماه";
            panelPersianYear.Title = "سال";

            panelGregorianDay.Title = "روز";
            panelGregorianMonth.Title = "ماه";
            panelGregorianYear.Title = "سال";

            comboboxPersianFormat.ToolTip = "قالب نمایش تاریخ";
            comboboxGregorianFormat.ToolTip = "قالب نمایش تاریخ";

            sliderPersianSize.ToolTip = "سایز قلم";
            sliderGregorianSize.ToolTip = "سایز قلم";

            buttonPersianBold.ToolTip = "قلم درشت";
            buttonPersianCopy.ToolTip = "کپی در حافظه ویندوز";
            buttonPersianNow.ToolTip = "تاریخ اکنون";

            buttonGregorianBold.ToolTip = "قلم درشت";
            buttonGregorianCopy.ToolTip = "کپی در حافظه ویندوز";
            buttonGregorianNow.ToolTip = "تاریخ اکنون";
        }

        /// <summary>
        /// Set English Language For Program
        /// </summary>
        private void SetEnglishLanguage()
        {
            UserLanguage = DisplayLanguage.English;

            // Mirrors SetFarsiLanguage with the roles of the two buttons swapped, using English
            // text and left alignment.
            if (buttonLanEn.IsChecked.GetValueOrDefault() == false || buttonLanEn.IsChecked.HasValue == false)
            {
                buttonLanEn.IsChecked = true;
            }
            if (buttonLanFa.IsChecked.GetValueOrDefault() == true && buttonLanFa.IsChecked.HasValue == true)
            {
                buttonLanFa.IsChecked = false;
            }

            labelPersianTitle.HorizontalContentAlignment = HorizontalAlignment.Left;
            labelGregorianTitle.HorizontalContentAlignment = HorizontalAlignment.Left;

            labelPersianTitle.Content = "Convert persian date to gregorian date";
            labelGregorianTitle.Content = "Convert gregorian date to persian date";

            panelPersianDay.Title = "Day";
            panelPersianMonth.Title = "Month";
            panelPersianYear.Title = "Year";

            panelGregorianDay.Title = "Day";
            panelGregorianMonth.Title = "Month";
            panelGregorianYear.Title = "Year";

            comboboxPersianFormat.ToolTip = "Date Format";
            comboboxGregorianFormat.ToolTip = "Date Format";

            sliderPersianSize.ToolTip = "Font Size";
            sliderGregorianSize.ToolTip = "Font Size";

            buttonPersianBold.ToolTip = "Font Bold";
            buttonPersianCopy.ToolTip = "Copy to Windows Clipboard";
            buttonPersianNow.ToolTip = "Now Date";

            buttonGregorianBold.ToolTip = "Font Bold";
            buttonGregorianCopy.ToolTip = "Copy to Windows Clipboard";
            buttonGregorianNow.ToolTip = "Now Date";
        }

        #endregion

        #region "Event Handler: Persian"

        /// <summary>
        /// Begin Update Persian Controls
        /// </summary>
        private void BeginUpdatePersianControls()
        {
            this.isPersianUpdating = true;
        }

        /// <summary>
        /// End Update Persian Controls
        /// </summary>
        private void EndUpdatePersianControls()
        {
            // The flag is cleared before the two calls so that DisplayPersian actually draws, and
            // the day limit is computed for the newly set month and year before the redraw.
            this.isPersianUpdating = false;

            this.CalculatePersianDaysInMonth();
            this.DisplayPersian();
        }

        /// <summary>
        /// Set Persian Now Date
        /// </summary>
        private void PersianNow()
        {
            PersianDateTime nowPersianDate = dateconverter.GregorianToPersian(DateTime.Now);
            // The header shows today's Persian date as year/month/day followed by the weekday
            // name.
            labelHeaderPersian.Content = dateconverter.PersianPresent(nowPersianDate, "yyyy/MM/dd ,dddd");

            // Years are passed as short, the type the number picker takes.
            persianYear.SetNumberList((short)nowPersianDate.Year, (short)(nowPersianDate.Year - 30));

            this.SetPersianDateElements(nowPersianDate.Year, nowPersianDate.Month, nowPersianDate.Day);
        }

        /// <summary>
        /// Set Persian Date Elements
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        private void SetPersianDateElements(int year, int month, int day)
        {
            this.BeginUpdatePersianControls();

            this.persianDay.Number = (short)day;
            // SelectedIndex is zero-based: month 1 selects index 0 and month 12 selects index 11.
            this.persianMonth.SelectedIndex = (month - 1);
            this.persianYear.Number = (short)year;

            this.EndUpdatePersianControls();
        }

        /// <summary>
        /// Provide Persian Date To Gregorian Date
        /// </summary>
        /// <returns>Gregorian Date</returns>
        private DateTime ProvidePersianToGregorianDate()
        {
            // The month number comes from the selected item's Tag, not from SelectedIndex. With no
            // selected item the as-cast yields null and reading Tag throws, which DisplayPersian
            // catches.
            return dateconverter.PersianToGregorian(this.persianYear.Number, Convert.ToInt32((this.persianMonth.SelectedItem as ComboBoxItem).Tag), this.persianDay.Number);
        }

        /// <summary>
        /// Display Persian Date
        /// </summary>
        private void DisplayPersian()
        {
            // Skipped while the panel is updating; EndUpdatePersianControls calls it again once
            // the flag is clear.
            if (this.isPersianUpdating == false)
            {
                try
                {
                    // The Persian panel's output is the converted Gregorian date, written by
                    // GregorainPresent in the chosen format.
                    persianOutput.Content = dateconverter.GregorainPresent(ProvidePersianToGregorianDate(), GetPersianFormat());
                }
                catch
                {
                    // Any exception from conversion or formatting replaces the output with an
                    // error word in the current language. That word is not refreshed when the
                    // language changes later.
                    switch (UserLanguage)
                    {
                        case DisplayLanguage.Farsi:
                            persianOutput.Content = "خطا";
                            break;
                        case DisplayLanguage.English:
                            persianOutput.Content = "Error";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate Persian Days In Specify Month
        /// </summary>
        private void CalculatePersianDaysInMonth()
        {
            // Sets the day picker's upper limit from the selected year and month, for example 31
            // for the first Persian month.
            this.persianDay.Max = (short)dateconverter.GetPersianDaysInMonth(this.persianYear.Number, Convert.ToInt32((this.persianMonth.SelectedItem as ComboBoxItem).Tag));
        }

        /// <summary>
        /// Get Persian Format
        /// </summary>
        /// <returns>Format</returns>
        private string GetPersianFormat()
        {
            // Order of preference: the selected list item's Content, then typed text, then a
            // default. The default is also written back into the box so the next call finds it as
            // Text.
            if (comboboxPersianFormat.SelectedItem != null)
            {
                return (comboboxPersianFormat.SelectedItem as ComboBoxItem).Content.ToString();
            }
            else if (!string.IsNullOrWhiteSpace(comboboxPersianFormat.Text))
            {
                return comboboxPersianFormat.Text;
            }
            else
            {
                comboboxPersianFormat.Text = "dddd, MMMM dd, yyyy";
                return comboboxPersianFormat.Text;
            }
        }

        /// <summary>
        /// Event Number Changed: Year
        /// </summary>
        private void persianYear_NumberChanged(object sender, RoutedEventArgs e)
        {
            // A year change can alter the month length, since the last Persian month has 29 or 30
            // days, so the limit is recomputed before the redraw.
            this.CalculatePersianDaysInMonth();
            this.DisplayPersian();
        }

        /// <summary>
        /// Event Number Selection Changed: Month
        /// </summary>
        private void persianMonth_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CalculatePersianDaysInMonth();
            this.DisplayPersian();
        }

        /// <summary>
        /// Event Number Changed: Days
        /// </summary>
        private void persianDay_NumberChanged(object sender, RoutedEventArgs e)
        {
            // A day change cannot alter the month length, so only the output is redrawn.
            this.DisplayPersian();
        }

        /// <summary>
        /// Event Format Selection Changed
        /// </summary>
        private void comboboxPersianFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only selection changes trigger a redraw here; typed format text is picked up at the
            // next redraw caused by some other change.
            this.DisplayPersian();
        }

        /// <summary>
        /// Event Button Click: Copy
        /// </summary>
        private void buttonPersianCopy_Click(object sender, RoutedEventArgs e)
        {
            // Copies whatever the output label shows, including the error word.
            Clipboard.SetText(this.persianOutput.Content.ToString());
        }

        /// <summary>
        /// Event Button Click: Now
        /// </summary>
        private void buttonPersianNow_Click(object sender, RoutedEventArgs e)
        {
            // Resets the Persian panel and its header to today and refills the year list.
            this.PersianNow();
        }

        #endregion

        #region "Event Handler: Gregorian"

        /// <summary>
        /// Set Gregorian Now Date
        /// </summary>
        private void GregorianNow()
        {
            DateTime nowGregorianDate = DateTime.Now;
            // The header shows today's local date as weekday followed by MM/dd/yyyy.
            labelHeaderGregorian.Content = dateconverter.GregorainPresent(nowGregorianDate, "dddd, MM/dd/yyyy");

            // Same year-range call as PersianNow, using the Gregorian year, for example 2024 and
            // 1994.
            gregorianYear.SetNumberList((short)nowGregorianDate.Year, (short)(nowGregorianDate.Year - 30));

            this.SetGregorianDateElements(nowGregorianDate.Year, nowGregorianDate.Month, nowGregorianDate.Day);
        }

        /// <summary>
        /// Set Gregorian Date Elements
        /// </summary>
        /// <param name="year">Year</param>
        /// <param name="month">Month</param>
        /// <param name="day">Day</param>
        private void SetGregorianDateElements(int year, int month, int day)
        {
            this.BeginUpdateGregorianControls();

            this.gregorianDay.Number = (short)day;
            // Zero-based like the Persian month: month 2 selects index 1.
            this.gregorianMonth.SelectedIndex = (month - 1);
            this.gregorianYear.Number = (short)year;

            this.EndUpdateGregorianControls();
        }

        /// <summary>
        /// Provide Gregorian Date To Persian Date
        /// </summary>
        /// <returns>Persian Date</returns>
        private PersianDateTime ProvideGregorianToPersianDate()
        {
            // Converts the Gregorian panel's year, Tag month and day into a PersianDateTime; both
            // DisplayGregorian and the swap use it.
            return dateconverter.GregorianToPersian(this.gregorianYear.Number, Convert.ToInt32((this.gregorianMonth.SelectedItem as ComboBoxItem).Tag), this.gregorianDay.Number);
        }

        /// <summary>
        /// Display Gregorian Date
        /// </summary>
        private void DisplayGregorian()
        {
            // Suppressed while the Gregorian panel is being set in bulk, as in DisplayPersian.
            if (this.isGregorianUpdating == false)
            {
                try
                {
                    // The Gregorian panel's output is the converted Persian date, written by
                    // PersianPresent in the chosen format.
                    gregorianOutput.Content = dateconverter.PersianPresent(ProvideGregorianToPersianDate(), GetGregorianFormat());
                }
                catch
                {
                    switch (UserLanguage)
                    {
                        case DisplayLanguage.Farsi:
                            gregorianOutput.Content = "خطا";
                            break;
                        case DisplayLanguage.English:
                            gregorianOutput.Content = "Error";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate Gregorian Days In Specify Month
        /// </summary>
        private void CalculateGregorianDaysInMonth()
        {
            // February gives 29 in 2024 and 28 in 2023, which is why year changes also recompute
            // this limit.
            this.gregorianDay.Max = (short)dateconverter.GetGregorianDaysInMonth(this.gregorianYear.Number, Convert.ToInt32((this.gregorianMonth.SelectedItem as ComboBoxItem).Tag));
        }

        /// <summary>
        /// Get Gregorian Format
        /// </summary>
        /// <returns>Format</returns>
        private string GetGregorianFormat()
        {
            // Same preference order as GetPersianFormat, with a default pattern of its own that is
            // passed to PersianPresent.
            if (comboboxGregorianFormat.SelectedItem != null)
            {
                return (comboboxGregorianFormat.SelectedItem as ComboBoxItem).Content.ToString();
            }
            else if (!string.IsNullOrWhiteSpace(comboboxGregorianFormat.Text))
            {
                return comboboxGregorianFormat.Text;
            }
            else
            {
                comboboxGregorianFormat.Text = "dddd، dd MMMM، yyyy";
                return comboboxGregorianFormat.Text;
            }
        }

        /// <summary>
        /// Begin Update Gregorian Controls
        /// </summary>
        private void BeginUpdateGregorianControls()
        {
            this.isGregorianUpdating = true;
        }

        /// <summary>
        /// End Update Gregorian Controls
        /// </summary>
        private void EndUpdateGregorianControls()
        {
            // Clears the flag before the limit and redraw steps, as EndUpdatePersianControls does.
            this.isGregorianUpdating = false;
            
            this.CalculateGregorianDaysInMonth();
            this.DisplayGregorian();
        }

        /// <summary>
        /// Event Number Chaned: Year
        /// </summary>
        private void gregorianYear_NumberChanged(object sender, RoutedEventArgs e)
        {
            // Year changes can move February between 28 and 29 days, so the limit is refreshed
            // before the redraw.
            this.CalculateGregorianDaysInMonth();
            this.DisplayGregorian();
        }

        /// <summary>
        /// Event Number Selection Changed: Month
        /// </summary>
        private void gregorianMonth_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new month changes the limit, for example from 31 in January to 30 in April.
            this.CalculateGregorianDaysInMonth();
            this.DisplayGregorian();
        }

        /// <summary>
        /// Event Number Changed: Days
        /// </summary>
        private void gregorianDay_NumberChanged(object sender, RoutedEventArgs e)
        {
            // The day alone never changes the limit, so only the output is redrawn.
            this.DisplayGregorian();
        }

        /// <summary>
        /// Event Format Selection Changed
        /// </summary>
        private void comboboxGregorianFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Redraws with the newly selected format; typed text waits for the next redraw.
            this.DisplayGregorian();
        }

        /// <summary>
        /// Event Button Click: Copy
        /// </summary>
        private void buttonGregorianCopy_Click(object sender, RoutedEventArgs e)
        {
            // Copies the displayed Persian result, or the error word if conversion failed.
            Clipboard.SetText(this.gregorianOutput.Content.ToString());
        }

        /// <summary>
        /// Event Button Click: Now
        /// </summary>
        private void buttonGregorianNow_Click(object sender, RoutedEventArgs e)
        {
            // Resets the Gregorian panel and its header to today's date.
            this.GregorianNow();
        }

        #endregion

    }
}
