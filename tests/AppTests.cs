using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace FuturesMultipleWindows_Demo.OperatorWindows;

public class AppTests
{
    private readonly StringWriter output = new StringWriter { NewLine = "\n" };

    private Button Start(bool outOfBrowser)
    {
        Console.SetOut(this.output);
        App app = new App { IsRunningOutOfBrowser = outOfBrowser };
        app.Start();
        return (Button)Assert.IsType<MainPage>(app.RootVisual).FindName("CreateWindows_BT");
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
        button.Click += (s, e) => throw new Exception("say \"hi\"");
        button.Press();
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'", this.output.ToString());
    }
}
