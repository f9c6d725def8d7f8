using System;
using System.Windows;
using Valvovo.PosSmartDevice;
using Valvovo.PosSmartDevice.Views;

namespace Host
{
    /// <summary>
    /// Does the host program's part: sets the connection string, starts the module and opens one
    /// of its windows: designs | copies &lt;stationGuid&gt; | shifts.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Valvovo.Net.App.FileInfo.ConnectionString = Environment.GetEnvironmentVariable("POSSD_CONNECTION_STRING");
            Bootstrapper.Initialize();

            Window window;
            switch (args.Length > 0 ? args[0] : "")
            {
                case "designs": window = new PrintDesignManagerWindow(); break;
                case "copies" when args.Length > 1: window = new AdditionalCopyPrintSettingManagerWindow(Guid.Parse(args[1])); break;
                case "shifts":
                    var shifts = new POSSDShiftsView();
                    // Where a real host opens its shift, employee, station or digest window.
                    shifts.ShiftBrowse += (s, e) => Report("ShiftBrowse", e);
                    shifts.EmployeeBrowse += (s, e) => Report("EmployeeBrowse", e);
                    shifts.StationBrowse += (s, e) => Report("StationBrowse", e);
                    shifts.ShiftDigestBrowse += (s, e) => Report("ShiftDigestBrowse", e);
                    window = shifts;
                    break;
                default:
                    Console.Error.WriteLine("usage: Host designs | copies <stationGuid> | shifts");
                    return 2;
            }
            return new Application().Run(window);
        }

        private static void Report(string name, ShiftParameter e)
        {
            Console.WriteLine($"{name}: GUID1={e.GUID1} GUID2={e.GUID2} TabIndex={e.TabIndex}");
        }
    }
}
