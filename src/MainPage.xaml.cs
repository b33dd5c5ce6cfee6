using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            this.DataContext = new CurrentDataContext();
            // The tree has no item containers to expand until it is loaded.
            this.treeView.Loaded += (sender, e) => this.treeView.ExpandAll();

        }
    }
}
