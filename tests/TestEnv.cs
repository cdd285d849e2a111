using System;
using System.IO;
using Xunit;

// The tests change the process's working folder and build WinForms windows: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SPITests
{
    /// <summary>
    /// A temporary working folder holding a copy of the shipped data files.
    /// </summary>
    public sealed class TestEnv : IDisposable
    {
        private readonly string dOldDir;

        public TestEnv()
        {
            dOldDir = Environment.CurrentDirectory;
            Dir = Path.Combine(Path.GetTempPath(), "spitest" + Guid.NewGuid().ToString("N"));
            CopyDir(Path.Combine(RepoRoot, "data"), Dir);
            Environment.CurrentDirectory = Dir;
        }

        public string Dir { get; private set; }

        public static string RepoRoot
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(d, "SPI.sln")))
                    d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
                return d;
            }
        }

        private static void CopyDir(string src, string dest)
        {
            Directory.CreateDirectory(dest);
            foreach (string f in Directory.GetFiles(src))
                File.Copy(f, Path.Combine(dest, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src))
                CopyDir(d, Path.Combine(dest, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = dOldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
