/*
 * Drives plug-and-play by rewriting the camera list file that UEYE_CAMERA_LIST names, one camera
 * per line. It then waits for the notifications the driver sends to a HostListener or shows on its
 * message page. Each list is written to a .new file and copied over the real one, so the whole
 * list changes in one copy. WaitFor polls, and Has locks Lines, because the notifications arrive
 * from other threads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanteRa.BaseTypes.DeviceDriver;
using LanteRa.DeviceDriver.uEyeDriver;
using Xunit;
using static uEyeDriver.Tests.Host;

namespace uEyeDriver.Tests
{
    /// <summary>Cameras plugged in and removed, as the camera list of the stand-in tells them.</summary>
    public class PnPTests
    {
        private const string Color = "Sim Cam 1280 C;4103000001;1;1;101;color;1280;1024";
        private const string Mono = "Sim Cam 640 M;4103000002;2;2;102;mono;640;480";
        private const string Third = "Sim Cam 320 M;4103000003;3;3;103;mono;320;240";

        private static void List(string file, params string[] cameras)
        {
            File.WriteAllLines(file + ".new", cameras);
            File.Copy(file + ".new", file, true);
            File.Delete(file + ".new");
        }

        /// <summary>
        /// Polls every 20 ms for up to 5000 ms, then checks the condition once more, so a condition
        /// met right at the deadline still passes.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        private static bool Has(HostListener host, string line)
        {
            lock (host.Lines) return host.Lines.Contains(line);
        }

        /// <summary>
        /// The open color camera is removed and then restored. Removal must report progress with no
        /// processed line, and reconnection must report both.
        /// </summary>
        [Fact]
        public void RemovedAndReconnectedCameraReachesTheHost()
        {
            string file = Path.Combine(Path.GetTempPath(), "uEyeDriverTests.cameras");
            List(file, Color, Mono);
            Environment.SetEnvironmentVariable("UEYE_CAMERA_LIST", file);
            var host = new HostListener();
            object data = host, dataEx = null;
            Assert.True(Driver.ControlDriver(NcDeviceDriverControlSelectionCodeInfo.ncdcSetPnPEventNotification, ref data, ref dataEx));
            int id = Open(ColorAlias);
            try
            {
                List(file, Mono);
                WaitFor(() => Has(host, "progress Sim Cam 1280 C: REMOVED_DEVICE"));
                Assert.DoesNotContain(host.Lines.ToArray(), l => l.StartsWith("processed"));

                List(file, Color, Mono);
                WaitFor(() => Has(host, "processed ncdAdd Sim Cam 1280 C"));
                Assert.Contains("progress Sim Cam 1280 C: RECONNECTED_DEVICE", host.Lines);

                // Adding a third camera is checked on the message page's list box, read through
                // Invoke on the page's own thread.
                List(file, Color, Mono, Third);
                var page = ((uEyeDeviceDriver)Driver).dialog_Message_no_object;
                var list = (ListBox)page.Controls.Find("listBoxErrorState", false)[0];
                WaitFor(() => (bool)page.Invoke(new Func<bool>(() => list.Items.Contains("Event:  NEW_DEVICE"))));
            }
            finally
            {
                Driver.CloseDevice(id);
                Environment.SetEnvironmentVariable("UEYE_CAMERA_LIST", null);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Disposes both message pages on their own threads first. CloseDevice then runs on a task,
        /// so a hang shows up as a 5000 ms timeout instead of blocking the run.
        /// </summary>
        [Fact]
        public void CloseDoesNotWaitOnMessagePagesThatHaveEnded()
        {
            var driver = (uEyeDeviceDriver)Driver;
            int id = Open(ColorAlias);
            foreach (uEye_MessagePage page in new[] { driver.dialog_Message_no_object, driver.dialog_Message_object })
                page.Invoke(new MethodInvoker(page.Dispose));
            Task<bool> close = Task.Run(() => Driver.CloseDevice(id));
            Assert.True(close.Wait(5000), "CloseDevice waits on a message page that has ended.");
            Assert.True(close.Result, LastError());
        }
    }
}
