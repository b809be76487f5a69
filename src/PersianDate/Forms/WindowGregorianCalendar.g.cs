#pragma once
#pragma warning disable 1591

namespace PersianDate.Forms {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// WindowGregorianCalendar
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WindowGregorianCalendar : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 32 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification="Needed for backwards compatibility.")]
        internal System.Windows.Controls.Calendar calendarGregorian;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification="Needed for backwards compatibility.")]
        internal System.Windows.Controls.Label label1;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification="Needed for backwards compatibility.")]
        internal System.Windows.Controls.Label labelDate;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification="Needed for backwards compatibility.")]
        internal System.Windows.Controls.Button buttonSelect;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification="Needed for backwards compatibility.")]
        internal System.Windows.Controls.Button buttonCancel;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// WindowGregorianCalendar
        /// </summary>
        public WindowGregorianCalendar() {
            this.InitializeComponent();
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            calendarGregorian.DisplayDate = DateTime.Now;
            calendarGregorian.SelectedDate = DateTime.Now;
        }

        private void calendarGregorian_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            labelDate.Content = GetDate.ToLongDateString();
        }
        public DateTime GetDate
        {
            get 
            {
                return calendarGregorian.SelectedDate ?? DateTime.Now;
            }
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PersianDate;component/forms/windowgregoriancalendar.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 28 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
            ((PersianDate.Forms.WindowGregorianCalendar)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            
            #line default
            #line hidden
            return;
            case 2:
            this.calendarGregorian = ((System.Windows.Controls.Calendar)(target));
            
            #line 32 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
            this.calendarGregorian.SelectedDatesChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(this.calendarGregorian_SelectedDatesChanged);
            
            #line default
            #line hidden
            return;
            case 3:
            this.label1 = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.labelDate = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.buttonSelect = ((System.Windows.Controls.Button)(target));
            
            #line 35 "..\..\..\..\..\Forms\WindowGregorianCalendar.xaml"
            this.buttonSelect.Click += new System.Windows.RoutedEventHandler(this.buttonSelect_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            this.buttonCancel = ((System.Windows.Controls.Button)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
