/*
 * Reports whether a local date and time falls in daylight saving time by writing a flag under a
 * machine-wide registry key. TZ_Status is set to 0 first and 1 at the end, so a reader can tell
 * when the flag is ready.
 */
using System;

using Microsoft.Win32;

namespace DSTChecker
{
    class Program
    {
        static void Main(string[] args)
        {
            // Default moment, used when no arguments are given.
            long _Y = 2010, _M = 11, _D = 1, _H = 1, _Min = 1, _S = 1;
            RegistryKey key;

            key = Registry.LocalMachine.CreateSubKey(@"Software\Quadabex Digital\DownloadAVClip");

            key.SetValue("TZ_Status", 0);
            key.Flush();

            // If any argument is given, six are read in order: year, month, day, hour, minute,
            // second.
            if (args.Length > 0) {
                _Y = Int64.Parse(args[0]);
                _M = Int64.Parse(args[1]);
                _D = Int64.Parse(args[2]);
                _H = Int64.Parse(args[3]);
                _Min = Int64.Parse(args[4]);
                _S = Int64.Parse(args[5]);
            }

            // Out-of-range parts such as month 13 throw here, before TZ_Status is set to 1.
            DateTime datet = new DateTime((int)_Y, (int)_M, (int)_D, (int)_H, (int)_Min, (int)_S, DateTimeKind.Local);

            if (datet.IsDaylightSavingTime() == true)
            {
                key.SetValue("IsDaylightSavingTime", 1);
            }
            else {
                key.SetValue("IsDaylightSavingTime", 0);
            }

            // Marks the flag as written.
            key.SetValue("TZ_Status", 1);
            Registry.LocalMachine.Flush();
        }
    }
}
