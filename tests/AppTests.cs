/*
 * Drives the App through the Silverlight stub and checks what it prints and which windows it
 * leaves open. Each test sends console output to a string writer, starts the app, and usually
 * presses its create-windows button. The tests cover the in-browser tip, an error reported to the
 * page through an eval'd script, the content and size of opened windows, the moves, resizes and
 * close done by the chrome, and chrome that has no window.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace FuturesMultipleWindows_Demo.OperatorWindows;

public class AppTests
{
    /// <summary>
    /// A fixed "\n" line ending lets the expected strings match on any platform.
    /// </summary>
    private readonly StringWriter output = new StringWriter { NewLine = "\n" };

    private Button Start(bool outOfBrowser)
    {
        Console.SetOut(this.output);
        App app = new App { IsRunningOutOfBrowser = outOfBrowser };
        app.Start();
        return (Button)Assert.IsType<MainPage>(app.RootVisual).FindName("CreateWindows_BT");
    }

    private static void PressChrome(UIElement chrome)
    {
        // CloseButton comes last because it removes the window. The earlier parts print in this
        // order, which is the order the expected text lists.
        foreach (string part in new[] { "TitleBar", "LeftResize", "RightResize", "BottomResize", "LeftBottomResize", "RightBottomResize", "CloseButton" })
            ((UIElement)((WindowsChrome_Form)chrome).FindName(part)).Press();
    }

    [Fact]
    public void InTheBrowserATipIsShown()
    {
        this.Start(false).Press();
        Assert.Equal("Tip: Please Run Application to OOB Model!\n", this.output.ToString());
        Assert.Empty(Application.Current.Windows);
    }

    [Fact]
    public void AClickErrorIsReportedToThePage()
    {
        Button button = this.Start(true);
        // This handler throws after the app's own handler. The assertion expects the double quotes
        // in the message to appear as single quotes inside the eval'd script.
        button.Click += (s, e) => throw new Exception("say \"hi\"");
        button.Press();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'", this.output.ToString());
    }

    [Fact]
    public void EachPressOpensAWindowWhoseChromeMovesResizesAndClosesIt()
    {
        Button button = this.Start(true);
        button.Press();
        button.Press();
        Assert.Equal(2, Application.Current.Windows.Count);
        // Presses append windows in order, so index 0 is the first window opened.
        Window window = Application.Current.Windows[0], other = Application.Current.Windows[1];
        foreach (Window opened in Application.Current.Windows)
        {
            Assert.Equal((500.0, 500.0, "This Window Come From Native Button!", Visibility.Visible), (opened.Width, opened.Height, opened.Title, opened.Visibility));
            Assert.Collection(Assert.IsType<Grid>(opened.Content).Children,
                child => Assert.IsType<FirstChildWindow_From>(child),
                child => Assert.Same(opened, Assert.IsType<WindowsChrome_Form>(child).ParentWindow));
        }
        PressChrome(((Grid)window.Content).Children[1]);
        string seen = "move\nresize Left\nresize Right\nresize Bottom\nresize BottomLeft\nresize BottomRight\n";
        // The stub prefixes every drag message with the window title. Closing prints nothing, so
        // the text ends after the last resize.
        Assert.Equal(seen, this.output.ToString().Replace(window.Title + ": ", ""));
        // Only the first window's chrome was pressed, so the second window stays open.
        Assert.Same(other, Assert.Single(Application.Current.Windows));
    }

    [Fact]
    public void ChromeWithoutWindowIgnoresPresses()
    {
        this.Start(true);
        // This chrome is made directly rather than by a window, so it has no ParentWindow and
        // every part press prints nothing.
        PressChrome(new WindowsChrome_Form());
        Assert.Equal("", this.output.ToString());
    }
}
