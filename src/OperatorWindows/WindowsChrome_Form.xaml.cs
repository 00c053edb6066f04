/*
 * Supplies a custom title bar, resize handles and close button for a Window. Assigning
 * ParentWindow stores the window and hooks mouse-down handlers on named XAML parts. Pressing the
 * title bar then drags the window, and pressing an edge or corner starts a resize from that side.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace FuturesMultipleWindows_Demo.OperatorWindows
{
    public partial class WindowsChrome_Form : UserControl
    {
        /// <summary>
        /// Assigning this field directly skips the setter, so no handlers get hooked.
        /// </summary>
        public Window parentWindow;

        public WindowsChrome_Form()
        {
            InitializeComponent();
        }

        public Window ParentWindow
        {
            get
            {
                return parentWindow;
            }
            set
            {
                parentWindow = value;
                WireUpWindow();
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // With no window assigned, the button does nothing.
            if (parentWindow != null)
                parentWindow.Close();
        }

        public void WireUpWindow()
        {
            // A null window leaves every chrome part without handlers.
            if (parentWindow != null)
            {
                // The lambdas read parentWindow when clicked, not when attached.
                this.RightResize.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragResize(WindowResizeEdge.Right);
                };
                this.LeftResize.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragResize(WindowResizeEdge.Left);
                };
                this.BottomResize.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragResize(WindowResizeEdge.Bottom);
                };
                this.LeftBottomResize.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragResize(WindowResizeEdge.BottomLeft);
                };
                this.RightBottomResize.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragResize(WindowResizeEdge.BottomRight);
                };

                this.TitleBar.MouseLeftButtonDown += (s, ea) =>
                {
                    parentWindow.DragMove();
                };
            }
        }
    }
}
