// Stand-in helper: reads the device table (devices.txt) that lies beside the stand-ins' assembly.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
    /// <summary>
    /// The plugged devices of shared/STANDINS.md, read anew on each call.
    /// </summary>
    internal static class DeviceTable
    {
        /// <summary>
        /// The copy of devices.txt next to this assembly.
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(DeviceTable).Assembly.Location), "devices.txt"); }
        }

        /// <summary>
        /// The names of the plugged devices of one maker, in table order.
        /// </summary>
        public static List<string> Devices(string maker)
        {
            List<string> names = new List<string>();
            foreach (string entry in Lines())
            {
                string[] parts = entry.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && parts[0] == maker)
                {
                    names.Add(parts[1]);
                }
            }
            return names;
        }

        /// <summary>
        /// The device lines of the table, comments and blank lines left out.
        /// </summary>
        public static List<string> Lines()
        {
            List<string> lines = new List<string>();
            string[] all;
            try
            {
                all = File.ReadAllLines(FilePath);
            }
            catch (IOException)
            {
                return lines;
            }
            foreach (string raw in all)
            {
                int hash = raw.IndexOf('#');
                string line = (hash >= 0 ? raw.Substring(0, hash) : raw).Trim();
                if (line.Length > 0)
                {
                    lines.Add(line);
                }
            }
            return lines;
        }
    }
}
