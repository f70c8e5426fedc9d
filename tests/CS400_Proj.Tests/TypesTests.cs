/*
 * Runs the CS400_Proj entry point with console output captured and checks the printed lines about
 * array element types, cast and as-conversion results, and a failed cast.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class TypesTests
{
    [Fact]
    public void MainPrintsTheTypeTestingAndCoercionDemonstration()
    {
        var writer = new StringWriter();
        var console = Console.Out;
        // Redirect before invoking so everything Main prints lands in the writer.
        Console.SetOut(writer);
        try
        {
            Assembly.Load("CS400_Proj").EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            // Restored in finally so later tests print to the real console even if Main throws.
            Console.SetOut(console);
        }
        string output = writer.ToString();

        Assert.Contains("type of object held by arr[1] is: String", output);
        Assert.Contains("arr[0] holds int 1", output);
        Assert.Contains("arr[3] holds Types with name myType", output);
        Assert.Contains("as operator returns null", output);
        Assert.Contains("d = (double)arr[0]; yields Unable to cast", output);
        Assert.Contains("(int)(double)arr[2] yields: 3", output);
        Assert.Contains("arr[3] as string returns null", output);
    }
}
