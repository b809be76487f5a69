/*
 * A WPF user control whose Title string is held by a dependency property, so it can be set from
 * XAML or bound.
 */
using System.Windows;
using System.Windows.Controls;

namespace PersianDate.Controls
{
    /// <summary>
    /// Interaction logic for SuperPanel.xaml
    /// </summary>
    public partial class SuperPanel : UserControl
	{
		public SuperPanel()
		{
			this.InitializeComponent();
		}

        public static DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(SuperPanel));

        public string Title
        {
            // Returns null until Title is set, since no default was registered.
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
