// Stand-in for a tool downloaded by the program (every package file the stub server sends is this
// program, padded to the package's size): it appends its own path and arguments as one line to the
// log named by STUB_LOG, as the stand-ins in stubs/bin do, and exits.
using System;
using System.IO;

internal static class Tool
{
    private static void Main(string[] args)
    {
        var log = Environment.GetEnvironmentVariable("STUB_LOG") ?? Path.Combine(Path.GetTempPath(), "amt-stub.log");
        File.AppendAllText(log, Environment.GetCommandLineArgs()[0] + (args.Length > 0 ? " " + string.Join(" ", args) : "") + Environment.NewLine);
    }
}
