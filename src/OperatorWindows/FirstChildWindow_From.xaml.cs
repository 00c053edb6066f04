/*
 * Loads its XAML-defined content, placed beneath the chrome in each new window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FuturesMultipleWindows_Demo.OperatorWindows
{
    public partial class FirstChildWindow_From : UserControl
    {
        public FirstChildWindow_From()
        {
            InitializeComponent();
        }
    }
}
