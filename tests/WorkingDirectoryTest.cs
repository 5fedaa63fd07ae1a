using System;
using System.IO;
using System.Linq;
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
        /// What action registers with the stand-in scheduler, which prints it on standard output:
        /// a line a call, each for BlueStarterServer.exe beside the programs, with the minutes from
        /// now of its time, or "cleared" for DateTime.MinValue.
        /// </summary>
        protected static string[] Registrations(Action action)
        {
            string server = Path.GetDirectoryName(new Uri(typeof(BlueStarter).Assembly.CodeBase).LocalPath) + "\\BlueStarterServer.exe ";
            TextWriter previous = Console.Out;
            StringWriter printed = new StringWriter();
            DateTime now = DateTime.Now;
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(previous);
            }
            return printed.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Select(line =>
            {
                Assert.Contains(server, line);
                string[] parts = line.Split(' ');
                if (parts[0] != "RunAppAtTime")
                {
                    return parts[0] + " " + parts[2];
                }
                DateTime time = DateTime.Parse(parts[2]);
                return parts[0] + " " + (time == DateTime.MinValue ? "cleared" : Math.Round((time - now).TotalMinutes).ToString());
            }).ToArray();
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
