// Stand-ins for OpenNETCF: Diagnostics.Process hands on to System.Diagnostics.Process, so the
// program really starts; Win32.Notify stands in for the device's notification scheduler and
// prints one line a call on standard output.
using System;
using System.Globalization;

namespace OpenNETCF.Diagnostics
{
    /// <summary>
    /// Starts programs.
    /// </summary>
    public static class Process
    {
        public static void Start(string fileName, string arguments)
        {
            System.Diagnostics.Process.Start(fileName, arguments);
        }
    }
}

namespace OpenNETCF.Win32.Notify
{
    /// <summary>
    /// The events an application can be registered for.
    /// </summary>
    public enum NotificationEvent
    {
        None,
        Wakeup
    }

    /// <summary>
    /// The notification scheduler.
    /// </summary>
    public static class Notify
    {
        /// <summary>
        /// Registers application to run at time; DateTime.MinValue clears its timed run.
        /// </summary>
        public static void RunAppAtTime(string application, DateTime time)
        {
            Console.WriteLine("RunAppAtTime " + application + " " + time.ToString("s", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Registers application to run at the event; None clears its event registrations.
        /// </summary>
        public static void RunAppAtEvent(string application, NotificationEvent notificationEvent)
        {
            Console.WriteLine("RunAppAtEvent " + application + " " + notificationEvent);
        }
    }
}
