/*
 * Starts the app (out of browser unless --in-browser is passed), presses its create-windows
 * button, then prints each open window's title.
 */
#:project ../src/FuturesMultipleWindows_Demo.csproj
using System.Windows;
using System.Windows.Controls;
using FuturesMultipleWindows_Demo;

App app = new App { IsRunningOutOfBrowser = !args.Contains("--in-browser") };
app.Start();
((Button)((FrameworkElement)app.RootVisual).FindName("CreateWindows_BT")).Press();
foreach (Window window in app.Windows)
    Console.WriteLine(window.Title);
