using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The program keeps its settings in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Runs a test as the program runs: the exe's folder as working directory, an empty settings
    /// folder of its own, a new DataSet for the language class, and, with install_files, the
    /// program's data files beside the test host, which is where Application.StartupPath points.
    /// The stand-in for the serial event thread runs from the first use on.
    /// </summary>
    sealed class ProgramFolders : IDisposable
    {
        static ProgramFolders()
        {
            serial_events.start();
        }

        public readonly string settings_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly List<string> copied = new List<string>();

        public ProgramFolders(bool install_files)
        {
            string exe_folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            Directory.SetCurrentDirectory(exe_folder);
            // ApplicationData under Mono: XDG_CONFIG_HOME, read at each call (HOME is read once, at start).
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settings_folder);
            language.parameter_dataset = new DataSet();
            if (!install_files)
                return;
            foreach (string file in Directory.GetFiles(exe_folder, "*.xml", SearchOption.AllDirectories))
            {
                string target = Application.StartupPath + file.Substring(exe_folder.Length);
                if (!Directory.Exists(Path.GetDirectoryName(target)))
                    copied.Add(Directory.CreateDirectory(Path.GetDirectoryName(target)).FullName);
                File.Copy(file, target, true);
                copied.Add(target);
            }
        }

        public void Dispose()
        {
            for (int i = copied.Count - 1; i >= 0; i--)
            {
                if (File.Exists(copied[i]))
                    File.Delete(copied[i]);
                else
                    Directory.Delete(copied[i]);
            }
            if (Directory.Exists(settings_folder))
                Directory.Delete(settings_folder, true);
        }
    }
}
