using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Tests.BriveTor
{
    /// <summary>
    /// Edits the copy of devices.txt beside the test assembly in one step (the stand-ins poll it),
    /// and waits for a condition with a bound.
    /// </summary>
    internal static class DeviceTableFile
    {
        public static readonly string Path = System.IO.Path.Combine(AppContext.BaseDirectory, "devices.txt");

        public static void Write(string text)
        {
            string temp = Path + ".tmp";
            File.WriteAllText(temp, text);
            File.Move(temp, Path, true);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
