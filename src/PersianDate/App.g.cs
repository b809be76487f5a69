#pragma once
#pragma warning disable 1591

namespace PersianDate {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// App
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class App : System.Windows.Application {
        
        #line 5 "..\..\..\..\App.xaml"
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            this.Startup += new System.Windows.StartupEventHandler(this.Application_Startup);
            
            #line 5 "..\..\..\..\App.xaml"
            this.StartupUri = new System.Uri("WindowPersianDate.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
            System.Uri resourceLocater = new System.Uri("/PersianDate;component/app.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\App.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            PersianDate.App app = new PersianDate.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
