using System.Windows;

namespace RALNOTOR
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public delegate void ShowForm(bool ShowMain);
        public MainWindow()
        {
            InitializeComponent();
            
        }
    }
}
