/*
 * Checks where Debugger output goes. Log writes to standard output, wrapping the text in colour
 * and bold tags when a colour is given and printing it bare when the colour is null. Warnings and
 * errors go to standard error, and with enableLog false nothing is written at all.
 */
using System;
using System.IO;
using Xunit;

// The library keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DebuggerTests
{
    [Fact]
    public void LogWritesTheColouredMessageAndWarningsAndErrorsGoToStandardError()
    {
        StringWriter output = new StringWriter();
        StringWriter error = new StringWriter();
        TextWriter oldOutput = Console.Out;
        TextWriter oldError = Console.Error;
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            Debugger.enableLog = true;
            Debugger.Log("hello", "#00FF00");
            Debugger.Log(42, null);
            Debugger.LogWarning("careful");
            Debugger.LogError("broken");

            Debugger.enableLog = false;
            Debugger.Log("hidden", "red");
            Debugger.LogWarning("hidden");
            Debugger.LogError("hidden");
        }
        finally
        {
            // These are restored in finally, so a failing call cannot leave later tests writing
            // into these buffers.
            Console.SetOut(oldOutput);
            Console.SetError(oldError);
        }
        Assert.Equal("<color=#00FF00><b>hello</b></color>\n42\n", output.ToString());
        Assert.Equal("careful\nbroken\n", error.ToString());
    }
}
