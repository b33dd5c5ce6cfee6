// Stand-in for the code that Silverlight's build generates from App.xaml and MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication
{
    public partial class App
    {
        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadTreeView treeView;

        /// <summary>
        /// Unlike generated code, repeat calls load again.
        /// </summary>
        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.treeView = (RadTreeView)this.FindName("treeView");
        }
    }
}
