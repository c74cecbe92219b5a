/*
 * Gives the device's battery charge and the current clock time as text. Battery scans the Linux
 * sysfs power-supply tree for directories matching "BAT*". It returns the first capacity file that
 * parses as a number, clamped to 0 to 100. A missing tree, a missing or unparsable file, or an I/O
 * or access error falls through to 100.
 */
using System;
using System.IO;

namespace IxdeZo.UI
{
    /// <summary>
    /// The device's battery charge in percent (0 to 100), read from the system's power supply;
    /// a device without a battery counts as full.
    /// </summary>
    public static class BatteryAndTime
    {
        private const string PowerSupplyPath = "/sys/class/power_supply";

        public static int Battery
        {
            get
            {
                try
                {
                    if (Directory.Exists(PowerSupplyPath))
                    {
                        foreach (string dir in Directory.GetDirectories(PowerSupplyPath, "BAT*"))
                        {
                            string file = Path.Combine(dir, "capacity");
                            int value;
                            if (File.Exists(file) && int.TryParse(File.ReadAllText(file).Trim(), out value))
                            {
                                // Clamp example: a reported 104 becomes 100 and -3 becomes 0. Once
                                // one battery parses, later batteries are not read.
                                return Math.Max(0, Math.Min(100, value));
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                // Also reached when no BAT* directory exists or none of them parses.
                return 100;
            }
        }

        public static string CurrentTime
        {
            // Local time on a 24-hour clock, for example 14:05.
            get { return DateTime.Now.ToString("HH:mm"); }
        }
    }
}
