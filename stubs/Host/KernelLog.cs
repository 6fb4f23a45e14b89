// Stand-in for the host platform: the kernel's log (CYVIVEXKernel), written to the error stream.
using System;
using System.Linq;

namespace CYVIVEX.Kernel
{
    public static class CYVIVEXKernel
    {
        /// <summary>Lowest level written: Warning by default, or the CYVIVEX_LOG environment variable (e.g. Verbose); CYVIVEX_LOG_FILE writes to a file instead of the error stream.</summary>
        public static string Level { get; set; } = Environment.GetEnvironmentVariable("CYVIVEX_LOG") ?? "Warning";

        static readonly string[] Levels = { "Verbose", "Debug", "Information", "Warning", "Error", "Exception" };

        static void Write(string level, object[] parts)
        {
            if (Array.IndexOf(Levels, level) < Array.IndexOf(Levels, Level)) return;
            string line = string.Format("[{0}] {1}", level, string.Join(" ", parts.Where(p => p != null && !(p is System.Reflection.MethodBase)).Select(p => p is string || p is Exception || p.GetType().IsPrimitive ? p.ToString() : p.GetType().Name)));
            string file = Environment.GetEnvironmentVariable("CYVIVEX_LOG_FILE");
            if (string.IsNullOrEmpty(file)) Console.Error.WriteLine(line);
            else lock (Levels) System.IO.File.AppendAllText(file, line + Environment.NewLine);
        }

        public static void LogException(object code, object sender, Exception exception) { Write("Exception", new[] { code, sender, exception }); }
        public static void LogError(params object[] parts) { Write("Error", parts); }
        public static void LogWarning(params object[] parts) { Write("Warning", parts); }
        public static void LogInformation(params object[] parts) { Write("Information", parts); }
        public static void LogVerbose(params object[] parts) { Write("Verbose", parts); }
        public static void LogDebugOutput(params object[] parts) { Write("Debug", parts); }
        public static void LogCustomizing(params object[] parts) { Write("Information", parts); }
    }
}
