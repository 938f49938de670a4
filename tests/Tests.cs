/*
 * Checks that the demo command writes nothing to the console, and runs a copied update program
 * under mono against a local server folder to see whether new.txt arrives.
 */
using System;
using System.Diagnostics;
using System.IO;
using SolidWorks.Interop.sldworks;
using Xunit;
using XXXCommand_Demo;
using XXXCommand_Shared;

public class Tests
{
    [Fact]
    public void DemoCommandRunsQuietlyInItsHost()
    {
        var output = new StringWriter();
        // SendMsgToUser2 writes to the console, so any message shows up in the captured output and
        // fails the test.
        Console.SetOut(output);
        using (IXXXCommand command = new XXXCommandDemo())
        {
            command.Execute(new object[] { new SldWorks() });
            // A null or non-SldWorks argument must also pass without a message or an exception.
            command.Execute(new object[] { null });
            command.Execute(new object[] { "not SolidWorks" });
        }
        Assert.Equal("", output.ToString());
    }

    // Runs a copy of the built update program against a folder that stands for the server, whose
    // update info of the given version lists new.txt; asserts that it exits; returns where new.txt lands.
    private static string RunUpdate(string version, bool serveFile)
    {
        string app = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        string server = Directory.CreateDirectory(Path.Combine(app, "server")).FullName;
        string exe = Path.Combine(app, "SolidWorksXXXToolsUpdateExe.exe");
        foreach (var name in new[] { "SolidWorksXXXToolsUpdateExe.exe", "SolidWorksXXXToolsUpdateExe.exe.config", "FSLib.App.SimpleUpdater.dll" })
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(app, name));
        }
        // Points the update address at the local folder; if this text differs from the config,
        // Replace changes nothing.
        File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("https://updates.example/SolidWorks/SolidWorksXXXTools/", server + "/"));
        // A null version leaves the server folder with no update info to read.
        if (version != null)
        {
            File.WriteAllText(Path.Combine(server, "update_c.xml"), $"<UpdateInfo Version=\"{version}\"><File>new.txt</File></UpdateInfo>");
        }
        if (serveFile)
        {
            File.WriteAllText(Path.Combine(server, "new.txt"), "new");
        }
        using (var process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false }))
        {
            // Waits at most 30 seconds; a hung process is killed so it does not outlive the failed
            // test.
            bool exited = process.WaitForExit(30000);
            if (!exited) process.Kill();
            Assert.True(exited, "the update program did not exit");
        }
        return Path.Combine(app, "new.txt");
    }

    [Fact]
    public void NewerVersionInstallsItsFiles()
    {
        Assert.Equal("new", File.ReadAllText(RunUpdate("1.0.1.0", true)));
    }

    [Fact]
    public void SameVersionInstallsNothing()
    {
        Assert.False(File.Exists(RunUpdate("1.0.0.0", true)));
    }

    [Fact]
    public void ErrorsStillEndInAnExit()
    {
        // First no update info, then a listed file missing from the server; only the exit is
        // checked.
        RunUpdate(null, true);
        RunUpdate("1.0.1.0", false);
    }
}
