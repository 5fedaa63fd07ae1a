using System;
using System.IO;
using System.Reflection;
using System.Threading;
using BlueStarter;
using Xunit;

// The forms, the static settings and the working directory are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlueStarter.Tests
{
    /// <summary>
    /// Runs a test in a working directory of its own, as a user runs both programs from one
    /// folder, with Headset and CarKit in range of the stand-in radio.
    /// </summary>
    public abstract class WorkingDirectoryTest : IDisposable
    {
        protected const string Headset = "73588229205";
        protected const string CarKit = "176685338322165";

        private readonly string _previous = Environment.CurrentDirectory;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected WorkingDirectoryTest()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            File.WriteAllText("bluetooth-devices.txt", "001122334455 Headset\nA0B1C2D3E4F5 CarKit\n");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous;
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Writes bluestarter.ini from pairs of name and value.
        /// </summary>
        protected static void Store(params string[] pairs)
        {
            XmlSettingsProvider xsp = new XmlSettingsProvider("bluestarter.ini");
            for (int i = 0; i < pairs.Length; i += 2)
            {
                xsp.AddSetting(pairs[i], pairs[i + 1]);
            }
            xsp.SaveAll();
        }

        protected static string Stored(string key)
        {
            XmlSettingsProvider xsp = new XmlSettingsProvider("bluestarter.ini");
            xsp.LoadAll();
            string value;
            return xsp.Settings.TryGetValue(key, out value) ? value : null;
        }

        protected static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// The lines that action prints on standard output, where the stand-in scheduler writes.
        /// </summary>
        protected static string[] Printed(Action action)
        {
            TextWriter previous = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(previous);
            }
            return printed.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Waits for a started program (touch) to make its file.
        /// </summary>
        protected static bool Made(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++)
            {
                Thread.Sleep(100);
            }
            return File.Exists(path);
        }
    }
}
