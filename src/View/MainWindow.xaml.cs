using System.Windows;
using System.Windows.Controls;
using MySql.Data.MySqlClient;
using TreeViewDetailed.ViewModel;
using TreeViewDetailed.Model;

namespace TreeViewDetailed.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Loads the window's XAML, then binds it to the view model that reads the categories.
            InitializeComponent();
            DataContext = new TreeViewDetailedViewModel();
        }
    }
}
