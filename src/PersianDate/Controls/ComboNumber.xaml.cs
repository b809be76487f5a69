/*
 * A numeric picker that combines a combo box with up/down buttons and holds a short value kept
 * within a min–max range. SetNumberList fills the combo box with formatted numbers. The buttons
 * and the selection handler change the value, and changes made through the Number setter or
 * through a selection raise the direct routed NumberChanged event. The number, min and max fields
 * are shared by all of these, and narrowing Min or Max pulls the current value back into range.
 * Set the bounds before calling SetNumberList, because only values inside them at fill time are
 * listed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZalsaRix.Library;

namespace PersianDate.Controls
{
    public partial class ComboNumber : UserControl
    {
        /// <summary>
        /// Current value; the selection handler writes it directly, which skips the text update
        /// that the Number setter would do.
        /// </summary>
        private short number;
        private short min;
        private short max;

        /// <summary>
        /// Direct routing: only handlers attached to this control itself receive the event, and
        /// nothing bubbles to parent elements.
        /// </summary>
        public static readonly RoutedEvent NumberChangedEvent = EventManager.RegisterRoutedEvent(
            "NumberChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ComboNumber));

        /// <summary>
        /// The fields are set directly, so construction starts at 0 without raising NumberChanged.
        /// </summary>
        public ComboNumber()
        {
            InitializeComponent();
            number = 0;
            min = 0;
            max = short.MaxValue;
            NumberFormatString = "00";
        }

        /// <summary>
        /// Rebuilds the list from start to end inclusive, counting up when start &lt; end and down
        /// otherwise. Start is first moved one step outside the range because the loop steps before
        /// it adds. Example: (1, 3) begins at 0 and adds 1, 2, 3; (5, 3) begins at 6 and adds 5, 4,
        /// 3; equal ends add that one value.
        /// </summary>
        public void SetNumberList(short start, short end)
        {
            comboboxNumber.Items.Clear();
            bool reverse = start >= end;

            if (!reverse)
            {
                start--;
            }
            else
            {
                start++;
            }

            ComboBoxItem item;

            for (short i = start; ; )
            {
                if (!reverse)
                {
                    if (i >= end)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    if (i <= end)
                    {
                        break;
                    }
                    else
                    {
                        i--;
                    }
                }

                // Values outside min..max at this moment are left out, and later Min or Max
                // changes do not add or remove entries.
                if (IsInBound(i))
                {
                    item = new ComboBoxItem();
                    item.Content = i.ToString(NumberFormatString);
                    comboboxNumber.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Acts only on a list of exactly 31 entries. It enables or disables the last three
        /// (indexes 28–30, holding 29–31 in a list built from 1) by parsing each entry's text
        /// against the bounds.
        /// </summary>
        private void CheckNumberListIsInBound()
        {
            if (comboboxNumber.Items.Count == 31)
            {
                ComboBoxItem item;
                for (int i = 28; i < 31; i++)
                {
                    item = comboboxNumber.Items[i] as ComboBoxItem;
                    item.IsEnabled = IsInBound(Int16.Parse(item.Content.ToString()));
                }
            }
        }

        private bool IsInBound(short value)
        {
            return value >= min && value <= max;
        }

        private void buttonUp_Click(object sender, RoutedEventArgs e)
        {
            // The step is taken only when the result stays in range; the Number setter then
            // updates the text and raises the event.
            if (IsInBound((short)(Number + 1)))
            {
                Number++;
            }
        }

        private void buttonDown_Click(object sender, RoutedEventArgs e)
        {
            if (IsInBound((short)(Number - 1)))
            {
                Number--;
            }
        }

        private void comboboxNumber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboboxNumber.SelectedValue == null)
            {
                return;
            }
            
            short value;
            // The selected item's text is parsed back. An unchanged value does nothing, an
            // in-range one is stored and announced, and an out-of-range one is clamped to min or
            // max.
            if (Int16.TryParse((comboboxNumber.SelectedValue as ComboBoxItem).Content.ToString(), out value))
            {
                if (value != number)
                {
                    if (IsInBound(value))
                    {
                        number = value;
                        OnNumberChanged();
                    }
                    else if (value < min)
                    {
                        value = min;
                        number = value;
                        OnNumberChanged();
                        // Reselects by index on the assumption that the item at index k holds k +
                        // 1, as in a list built from 1.
                        comboboxNumber.SelectedIndex = value - 1;
                    }
                    else if (value > max)
                    {
                        value = max;
                        number = value;
                        OnNumberChanged();
                        comboboxNumber.SelectedIndex = value - 1;
                    }
                }
            }
            else
            {
                // Unparsable text is replaced with the current value, unformatted.
                comboboxNumber.Text = Number.ToString();
            }
        }

        private void OnNumberChanged()
        {
            RoutedEventArgs e = new RoutedEventArgs(NumberChangedEvent, this);
            RaiseEvent(e);
        }

        public short Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
                // Text is rewritten only when it differs from the formatted value, but
                // NumberChanged is raised on every set, even when the value is the same.
                if (comboboxNumber.Text != (string.IsNullOrEmpty(NumberFormatString) ? number.ToString() : number.ToString(NumberFormatString)))
                {
                    comboboxNumber.Text = string.IsNullOrEmpty(NumberFormatString) ? number.ToString() : number.ToString(NumberFormatString);
                }
                OnNumberChanged();
            }
        }

        public short Min
        {
            get
            {
                return min;
            }
            set
            {
                // Raising Min pulls the value up to it; the Max setter likewise pulls it down and
                // also refreshes the enabled state of a 31-entry list.
                min = value;
                if(Number < min)
                {
                    Number = min;
                }
            }
        }

        public short Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
                if(Number > max)
                {
                    Number = max;
                }
                CheckNumberListIsInBound();
            }
        }

        public event RoutedEventHandler NumberChanged
        {
            add
            {
                AddHandler(NumberChangedEvent, value);
            }
            remove
            {
                RemoveHandler(NumberChangedEvent, value);
            }
        }

        /// <summary>
        /// Format for both list entries and the displayed value. The Number setter falls back to
        /// plain ToString when it is null or empty, while SetNumberList passes it to ToString
        /// unchanged.
        /// </summary>
        public string NumberFormatString
        {
            get;
            set;
        }
    }
}
