/*
 * A WPF user control holding a month word and a month number as string dependency properties, so
 * XAML, styles and bindings can set them; the wrappers below only read and write those stored
 * values.
 */
using System.Windows;
using System.Windows.Controls;

namespace PersianDate.Controls
{
    /// <summary>
    /// Interaction logic for MonthItem.xaml
    /// </summary>
    public partial class MonthItem : UserControl
    {
        public MonthItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both properties are registered without metadata, so each defaults to null and a change
        /// runs no callback.
        /// </summary>
        public static DependencyProperty MonthWordProperty = DependencyProperty.Register("MonthWord", typeof(string), typeof(MonthItem));
        public static DependencyProperty MonthNumberProperty = DependencyProperty.Register("MonthNumber", typeof(string), typeof(MonthItem));

        public string MonthWord
        {
            get { return (string)GetValue(MonthWordProperty); }
            set { SetValue(MonthWordProperty, value); }
        }

        public string MonthNumber
        {
            get { return (string)GetValue(MonthNumberProperty); }
            set { SetValue(MonthNumberProperty, value); }
        }
    }
}
