/*
 * Out of browser, a button click opens a separate 500 by 500 window whose content is a grid
 * holding the child form under a chrome control bound to that window. In the browser, it only
 * shows a tip message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using FuturesMultipleWindows_Demo.OperatorWindows;

namespace FuturesMultipleWindows_Demo
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void CreateWindows_BT_Click(object sender, RoutedEventArgs e)
        {
            if (Application.Current.IsRunningOutOfBrowser)
            {
                Window window = new Window();
                window.Width = 500;
                window.Height = 500;
                window.Title = "This Window Come From Native Button!";
                // The content is built with a reference to this same window, so the chrome's
                // close, move and resize actions act on it.
                window.Content = BuildWindowContents(window);
                window.WindowStyle = WindowStyle.SingleBorderWindow;
                // Setting Visibility to Visible is what shows the window; the size, title and style
                // are set before that.
                window.Visibility = Visibility.Visible;
            }
            else
                MessageBox.Show("Please Run Application to OOB Model!", "Tip", MessageBoxButton.OK);
        }

        private FrameworkElement BuildWindowContents(Window window)
        {
            Grid grid = new Grid();
            // The initializer runs after the constructor's InitializeComponent, so the setter's
            // wiring finds the named chrome parts already created.
            WindowsChrome_Form chrome = new WindowsChrome_Form() { ParentWindow = window };

            grid.Children.Add(new FirstChildWindow_From());
            // Added last, the chrome sits above the child form in the grid.
            grid.Children.Add(chrome);

            return grid;
            
        }


    }
}
