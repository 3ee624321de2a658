using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

namespace FileApp.Tests;

/// <summary>
/// Starts the app through the host program, in a process of its own as a phone would, on a data
/// folder of the test's own (the server stand-in starts inside it on a free loopback port). The
/// test types the user's commands one at a time and reads the screen printed after each.
/// </summary>
sealed class Phone : IDisposable
{
    public readonly string DataFolder;
    readonly bool OwnsFolder;
    readonly Process Process;
    readonly StringBuilder Output = new();
    int Read;

    /// <summary>The screen printed after the start.</summary>
    public readonly string FirstScreen;

    public Phone(string dataFolder = null)
    {
        OwnsFolder = dataFolder is null;
        DataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataFolder);

        var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Host.dll")}\" --data \"{DataFolder}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        info.Environment.Remove("Endpoints__BaseUrl");
        info.Environment.Remove("DataFolder");

        Process = Process.Start(info)!;
        Process.OutputDataReceived += (_, e) => { lock (Output) Output.Append(e.Data).Append('\n'); };
        Process.ErrorDataReceived += (_, e) => { lock (Output) Output.Append(e.Data).Append('\n'); };
        Process.BeginOutputReadLine();
        Process.BeginErrorReadLine();
        Process.StandardInput.WriteLine("");
        FirstScreen = NextScreen();
    }

    /// <summary>Types one command (tap, type, back) and returns the screen printed after it.</summary>
    public string Do(string command)
    {
        Process.StandardInput.WriteLine(command);
        Process.StandardInput.WriteLine("");
        return NextScreen();
    }

    /// <summary>The screen once the app has gone on by itself for a while, as after work it runs on a thread of its own (a tap on nothing prints it).</summary>
    public string Later()
    {
        Thread.Sleep(3000);
        return Do("tap (nothing)");
    }

    /// <summary>Everything the host and its server printed so far, such as the PIN that the server prints in place of an e-mail.</summary>
    public string AllOutput { get { lock (Output) return Output.ToString(); } }

    /// <summary>
    /// The text printed up to the host's next prompt: each command is followed by an empty line,
    /// which the host answers with an empty prompt line once the screen is printed.
    /// </summary>
    string NextScreen()
    {
        var until = DateTime.UtcNow.AddSeconds(120);
        while (DateTime.UtcNow < until && !Process.HasExited)
        {
            lock (Output)
            {
                var text = Output.ToString();
                var prompt = text.IndexOf("\n> \n", Read, StringComparison.Ordinal);
                if (prompt >= 0)
                {
                    var screen = text.Substring(Read, prompt - Read);
                    Read = prompt + 4;
                    return screen;
                }
            }
            Thread.Sleep(50);
        }
        lock (Output) return Output.ToString().Substring(Read);
    }

    public static bool Shows(string screen, string page) => Regex.IsMatch(screen, $@"^{page}\b", RegexOptions.Multiline);

    public void Dispose()
    {
        try { Process.StandardInput.WriteLine("quit"); Process.WaitForExit(10_000); } catch (IOException) { }
        if (!Process.HasExited) Process.Kill(entireProcessTree: true);
        Process.Dispose();
        if (OwnsFolder) try { Directory.Delete(DataFolder, recursive: true); } catch (IOException) { }
    }
}
