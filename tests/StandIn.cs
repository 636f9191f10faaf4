/*
 * Launches a python3 script from the stubs directory, passing 0 so it picks a port, and reads the
 * chosen port from the first line it prints; disposal kills the process. Test parallelization is
 * off for the whole assembly, so tests sharing these processes and the helpers' static state run
 * one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// A stand-in from stubs/ running in its own python3 process, on a free port of 127.0.0.1.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();

        private readonly Process process;

        public int Port { get; private set; }

        public StandIn(string script, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(Root, "stubs", script) + "\" 0 " + string.Join(" ", args));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            // Blocks until the script prints a line; null means its output ended before any line.
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("listening on "))
            {
                throw new InvalidOperationException(script + " did not start: " + line);
            }
            // For example "listening on 50123" gives Port 50123.
            Port = int.Parse(line.Substring("listening on ".Length));
        }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + Port + path;
        }

        public void Dispose()
        {
            // Kills only if still running; WaitForExit then ensures it has ended before the handle
            // is released.
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }

        private static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries until a directory that contains stubs is found.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }
    }
}
