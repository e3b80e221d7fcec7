/*
 * Runs the whole application through Plugin.Main with the console captured, then checks the chart
 * printed on standard output and the script sent to the page on standard error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Xunit;

public class AppTests
{
    static (string Out, string Error) Start()
    {
        var output = new StringWriter();
        var error = new StringWriter();
        Console.SetOut(output);
        Console.SetError(error);
        Plugin.Main();
        return (output.ToString(), error.ToString());
    }

    [Fact]
    public void StartShowsTheHistogram()
    {
        string chart = Start().Out;
        Assert.StartsWith("Histogram", chart);
        // The 26 marks, from 10000 to 260000 by 10000, show that the mark count taken from range
        // and step keeps the last mark.
        Assert.Contains("Cycles: " + string.Join(" ", Enumerable.Range(1, 26).Select(i => i * 10000)) + Environment.NewLine, chart);
        Assert.Contains("Frequency in %: 0.00 % 20.00 % 40.00 % 60.00 % 80.00 % 100.00 % 120.00 %", chart);
        Assert.Contains("Bar: (10000, 0) (20000, 10) (30000, 20) (40000, 30)", chart);
        Assert.Contains("Line: (10000, 0) (20000, 5) (30000, 10) (40000, 15)", chart);
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePage()
    {
        // Deployment.Current is static, so this queued action runs during the next Start, after
        // Startup, and its exception goes to the application's UnhandledException handler.
        Deployment.Current.Dispatcher.BeginInvoke(() => throw new Exception("bad \"value\"\r\nhere"));
        var (chart, error) = Start();
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nhere", error);
        Assert.StartsWith("Histogram", chart);
    }
}
