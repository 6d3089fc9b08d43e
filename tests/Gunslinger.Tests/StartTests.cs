/*
 * Checks start-up and the shell. A second launch is refused while a named mutex is held, and the
 * unhandled-exception handler writes a log file. An update offer downloads the cab, login is
 * validated, and the warehouse choice loads that warehouse's locations and opens the task menu.
 * The menus, the sending of logged exceptions and the two scanner wrappers are also covered. Log
 * tests clear the exception folder before and after, because leftover files would break their
 * exact file counts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gunslinger.Controls;
using Gunslinger.Utilities;
using OpenNETCF.Threading;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Start, update check, login, warehouse choice, menus, exception log and scanner.</summary>
    public class StartTests : AppTest
    {
        /// <summary>
        /// This is the mutex name the running app holds; Free probes it.
        /// </summary>
        private const string MutexName = "Global\\57f5dec3-98e3-4f26-9cdc-2f7e8be58f04";
        /// <summary>
        /// A relative path, so it resolves under the working directory.
        /// </summary>
        private static readonly string LogFolder = Path.Combine("Application Data", Path.Combine("Gunslinger", "Exceptions"));

        [Fact]
        public void SecondLaunchIsRefusedWhileTheFirstRuns()
        {
            var exe = typeof(Holster).Assembly.Location;
            // Runs the assembly under mono as a separate process, so that it holds the mutex while
            // this test launches again in-process.
            using (var first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                try
                {
                    var deadline = DateTime.Now.AddSeconds(60);
                    // Polls every 200 ms, for up to 60 s, until the first instance has taken the
                    // mutex.
                    while (Free() && DateTime.Now < deadline)
                        Thread.Sleep(200);
                    // The in-process launch must refuse with exactly one box.
                    Ui.Run(() => typeof(Holster).Assembly.EntryPoint.Invoke(null, null));
                    Assert.Equal("Instance already running - please close existing instance via Task Manager",
                        Boxes.Shown.Single().Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
                }
                finally
                {
                    first.Kill();
                    first.WaitForExit();
                }
            }
            // Once the first instance is killed, the mutex can be taken again.
            Assert.True(Free());
        }

        /// <summary>
        /// Returns true when the mutex can be acquired without waiting, which means no running
        /// instance holds it.
        /// </summary>
        private static bool Free()
        {
            using (var probe = new NamedMutex(false, MutexName))
                return probe.WaitOne(0, false);
        }

        [Fact]
        public void UnhandledExceptionIsWrittenToTheLog()
        {
            ClearLog();
            // The handler is private and static, so reflection reaches it; it is called with a
            // null sender.
            var handler = typeof(Holster).Assembly.GetType("Gunslinger.Program")
                .GetMethod("CurrentDomain_UnhandledException", BindingFlags.NonPublic | BindingFlags.Static);
            handler.Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new InvalidOperationException("boom"), true) });
            // Exactly one log file must have been written.
            var logged = Directory.GetFiles(LogFolder).Single();
            Assert.Contains("boom", File.ReadAllText(logged));
            Assert.Contains("Unhandled Exception", File.ReadAllText(logged));
            ClearLog();
        }

        private static void ClearLog()
        {
            if (Directory.Exists(LogFolder))
                Directory.Delete(LogFolder, true);
        }

        [Fact]
        public void NoNewerVersionOpensTheLoginScreen()
        {
            Ui.Run(() =>
            {
                Start();
                Assert.Empty(Boxes.Shown);
                Assert.Equal("User Login", Screen.Get<Label>(Holster, "lblHeading").Text);
            });
        }

        [Fact]
        public void NewerVersionIsOfferedAndDownloaded()
        {
            const string cab = @"Program Files\Gunslinger\Gunslinger.cab";
            File.Delete(cab);
            // Version 101 is served as newer than the running build, so an update is offered and
            // Yes is queued in advance.
            Data.Version = 101;
            Ui.Run(() =>
            {
                Boxes.Answers.Enqueue(DialogResult.Yes);
                Start();
                Assert.StartsWith("Update: A new version of Gunslinger is available", Boxes.Shown[0]);
            });
            // The downloaded cab must match the copy in the updates folder. It is deleted
            // beforehand so that a stale file cannot pass.
            Assert.Equal(File.ReadAllText(Path.Combine("updates", "Gunslinger.cab")), File.ReadAllText(cab));
            File.Delete(cab);
        }

        [Fact]
        public void LoginRefusesEmptyNonNumericAndWrongPin()
        {
            Ui.Run(() =>
            {
                Start();
                // An empty user, a non-numeric user and a wrong PIN each raise one box, in that
                // order, and the warehouse list stays disabled.
                Login("", "1234");
                Login("abc", "1234");
                Login("1001", "9999");
                Assert.Equal(new[]
                {
                    "Info: You must insert a username and password",
                    "Info: Your user ID must be a number",
                    "Error: Invalid Login!"
                }, Boxes.Shown);
                Assert.False(Screen.Get<ComboBox>(Holster, "cbWarehouse").Enabled);
            });
        }

        [Fact]
        public void GoodLoginListsTheUsersWarehouses()
        {
            Ui.Run(() =>
            {
                Start();
                Login("1001", "1234");
                var warehouses = Screen.Get<ComboBox>(Holster, "cbWarehouse");
                Assert.True(warehouses.Enabled);
                Assert.Equal(new[] { "Northfield Depot", "Southbank Depot" },
                    warehouses.Items.Cast<Vector.WarehouseDto>().Select(w => w.Name));
                Assert.Equal("Select a Warehouse...", Screen.Get<Label>(Holster, "lblHeading").Text);
                // Scanning is not enforced for user 1001.
                Assert.False(Gun.ScanningIsEnforced);
            });
        }

        [Fact]
        public void ChoosingAWarehouseOpensTheTaskMenu()
        {
            Ui.Run(() =>
            {
                Start();
                Login("1001", "1234");
                // Index 1 selects Southbank, warehouse 2, whose locations are loaded, so S-01-01
                // resolves to 210.
                Screen.Choose(Screen.Get<ComboBox>(Holster, "cbWarehouse"), 1);
                Assert.Equal("Southbank Depot", Screen.Get<Label>(Holster, "lblHeading").Text);
                Assert.Equal(2, Gun.WarehouseId);
                Assert.Equal(210, Gun.GetLocation("S-01-01").LocationId);
                Assert.True(Gun.FunctionList.Visible);
                Assert.True(Screen.Get<Panel>(Gun.FunctionList, "pnlCheck").Enabled);
            });
        }

        [Fact]
        public void StockInLocationsIsDisabledForAUserNotAllowedToCheckStock()
        {
            Ui.Run(() =>
            {
                // User 1002 gets a disabled stock-check panel and enforced scanning.
                OpenTaskMenu("1002", "2222");
                Assert.True(Gun.FunctionList.Visible);
                Assert.False(Screen.Get<Panel>(Gun.FunctionList, "pnlCheck").Enabled);
                Assert.True(Gun.ScanningIsEnforced);
            });
        }

        [Fact]
        public void MenusWalkBackShowTheVersionAndExit()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Locator");
                Assert.True(Gun.StockFind.Visible);
                Screen.Get<MenuItem>(Holster, "menuBack").PerformClick();
                Assert.False(Gun.StockFind.Visible);
                Assert.True(Gun.FunctionList.Visible);
                Screen.Get<MenuItem>(Holster, "menuAbout").PerformClick();
                Assert.StartsWith("Version...: 1.00.", Boxes.Last);
                Screen.Get<MenuItem>(Holster, "menuExit").PerformClick();
                // Exit disposes the main form.
                Assert.True(Holster.IsDisposed);
            });
        }

        [Fact]
        public void LoggedExceptionsAreSentWhenTheTaskMenuOpens()
        {
            ClearLog();
            // SaveException writes one file. Opening the task menu sends it, with its two data
            // values, and then deletes it.
            new InvalidOperationException("scanner jammed").SaveException("test", "1001");
            Assert.Single(Directory.GetFiles(LogFolder));
            Ui.Run(() => OpenTaskMenu());
            Assert.Equal("scanner jammed", Service.Exceptions.Single().Message);
            Assert.Equal(new[] { "test", "1001" }, Service.Exceptions.Single().Data);
            Assert.Empty(Directory.GetFiles(LogFolder));
        }

        [Fact]
        public void AnUnreadableLogFileHoldsBackNoOther()
        {
            ClearLog();
            new InvalidOperationException("scanner jammed").SaveException("test", "1001");
            // A truncated file sits beside a good one. The good one is still sent, and the folder
            // ends empty.
            File.WriteAllText(Path.Combine(LogFolder, "1.xml"), "<PdaExcep");
            Ui.Run(() => OpenTaskMenu());
            Assert.Equal("scanner jammed", Service.Exceptions.Single().Message);
            Assert.Empty(Directory.GetFiles(LogFolder));
        }

        [Fact]
        public void LoggedExceptionsStayWhenTheServerCannotBeReached()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick Lists");
                ClearLog();
                new InvalidOperationException("scanner jammed").SaveException("test", "1001");
                // The service is pointed at an unreachable address before Back returns to the task
                // menu, where sending is tried. The file must survive that failure.
                Server.WarehouseService.Url = "http://127.0.0.1:1/warehouse.asmx";
                Screen.Back();
            });
            Assert.Single(Directory.GetFiles(LogFolder));
            ClearLog();
        }

        [Fact]
        public void HandheldScannerReadsReachTheActiveScreen()
        {
            Ui.Run(() =>
            {
                var read = new System.Collections.Generic.List<string>();
                // The callback collects every read that reaches the active screen.
                Gun.BarcodeScannedCallback = read.Add;
                var symbol = new SymbolScanner();
                var m3 = new M3BlackScanner();
                // Both wrappers are assigned in turn, and each is enabled and disabled on its own.
                Gun.BarcodeReference = symbol;
                Gun.BarcodeReference = m3;
                // Reads that come before Enable are ignored.
                Symbol.Barcode.Barcode.Read("not yet enabled");
                ScannerNet.Scanner.Read("not yet enabled");
                symbol.Enable();
                m3.Enable();
                Symbol.Barcode.Barcode.Read("SID+1");
                ScannerNet.Scanner.Read("WHL+110");
                // Reads after Disable or Dispose are ignored, so only the two reads made while
                // both wrappers were enabled arrive.
                m3.Disable();
                ScannerNet.Scanner.Read("after disable");
                m3.Dispose();
                symbol.Dispose();
                Symbol.Barcode.Barcode.Read("after dispose");
                Assert.Equal(new[] { "SID+1", "WHL+110" }, read);
            });
        }
    }
}
