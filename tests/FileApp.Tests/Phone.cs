using System.Diagnostics;
using System.Text;

namespace FileApp.Tests;

/// <summary>
/// Starts the app through the host program, in a process of its own as a phone would, on a data
/// folder of the test's own (the server stand-in starts inside it on a free loopback port), types
/// the user's commands and gives back what the screen showed.
/// </summary>
sealed class Phone : IDisposable
{
    public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));

    public Phone() => Directory.CreateDirectory(DataFolder);

    /// <summary>Runs the commands one after another from the start and returns everything printed.</summary>
    public string Run(params string[] commands)
    {
        var host = Path.Combine(AppContext.BaseDirectory, "Host.dll");
        var info = new ProcessStartInfo("dotnet", $"\"{host}\" --data \"{DataFolder}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        info.Environment.Remove("Endpoints__BaseUrl");
        info.Environment.Remove("DataFolder");

        using var process = Process.Start(info)!;
        var output = new StringBuilder();
        process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        foreach (var command in commands.Append("quit")) process.StandardInput.WriteLine(command);
        process.StandardInput.Close();
        if (!process.WaitForExit(180_000)) process.Kill(entireProcessTree: true);
        process.WaitForExit();
        lock (output) return output.ToString();
    }

    /// <summary>The screens printed after the start and after each command, in order.</summary>
    public static string[] Screens(string output) => output.Split("\n> ");

    public void Dispose()
    {
        try { Directory.Delete(DataFolder, recursive: true); } catch (IOException) { }
    }
}
