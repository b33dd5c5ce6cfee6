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
            // ExpandAll runs straight after the data context is assigned, while the page is still
            // being constructed.
            this.testName.ExpandAll();

        }
    }
}
