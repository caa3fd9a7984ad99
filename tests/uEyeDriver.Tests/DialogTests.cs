/*
 * Drives the driver's property, test and about dialogs as a user would, and checks what reaches
 * the simulated camera and the settings XML. The test thread calls the driver, which shows the
 * dialog modally and so blocks that thread in the dialog's message loop. A task polls
 * Application.OpenForms for the dialog and wraps it in a Page. The Page marshals each control
 * action to the dialog's thread through BeginInvoke and reaches the controls' private fields and
 * protected event methods through reflection. When the steps end, the task presses a button to
 * close the dialog, and the first exception from either thread fails the test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanteRa.DeviceDriver.uEyeDriver;
using Xunit;
using static uEyeDriver.Tests.Host;
using Code = LanteRa.BaseTypes.DeviceDriver.NcDeviceControlSelectionCodeInfo;

namespace uEyeDriver.Tests
{
    /// <summary>
    /// The property, test and about dialogs as the host opens them: the dialog runs modal on the
    /// test thread while a task acts on its controls (on the dialog's thread) and closes it.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Upper bound, in milliseconds, for every wait here: a marshalled step, the polling loops
        /// and the closing task.
        /// </summary>
        private const int WaitMs = 5000;

        /// <summary>The controls of an open dialog; every step runs on the dialog's thread.</summary>
        private sealed class Page
        {
            /// <summary>
            /// The open dialog; every Page call marshals through it to the thread that runs its
            /// message loop.
            /// </summary>
            public readonly Form Form;

            public Page(Form form) { Form = form; }

            /// <summary>
            /// Queues the action on the dialog's thread and blocks the calling task until it has
            /// run, so the steps happen one after another in order. A dialog that stays busy past
            /// WaitMs fails the test here rather than hanging it.
            /// </summary>
            public void Do(Action action)
            {
                IAsyncResult result = Form.BeginInvoke(action);
                Assert.True(result.AsyncWaitHandle.WaitOne(WaitMs), "The dialog does not answer.");
                // EndInvoke rethrows what the action threw. A TargetInvocationException comes from
                // a reflective call such as Raise, and its inner exception is rethrown with its
                // own stack, so the handler's real error shows.
                try { Form.EndInvoke(result); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }

            /// <summary>
            /// The closure writes the result into the local variable on the dialog's thread.
            /// Because Do returns only after the action has run, the value is set before it is
            /// returned.
            /// </summary>
            public T Get<T>(Func<T> read)
            {
                T value = default(T);
                Do(() => value = read());
                return value;
            }

            /// <summary>
            /// Looks a control up by the name of the form's private instance field. An unknown name
            /// leaves GetField null, which throws, and a field of another type fails the cast.
            /// </summary>
            public T Control<T>(string name) where T : Control
            {
                return (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            }

            /// <summary>
            /// Calls a control's non-public method that takes a single EventArgs, such as OnClick
            /// or OnScroll. The control's event handlers then run as they would for real user
            /// input, which setting a property alone does not trigger.
            /// </summary>
            private static void Raise(Control control, string method)
            {
                control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                    .Invoke(control, new object[] { EventArgs.Empty });
            }

            /// <summary>Clicks the tab's header, as the user does to see its controls.</summary>
            public void Tab(string name) { Do(() => { Control<TabControl>("tabControl1").SelectedTab = Control<TabPage>(name); Raise(Control<TabControl>("tabControl1"), "OnClick"); }); }
            /// <summary>
            /// Raising OnClick runs only the control's Click handlers; a radio button's Checked
            /// state changes only if those handlers change it.
            /// </summary>
            public void Click(string name) { Do(() => Raise(Control<Control>(name), "OnClick")); }
            public void Check(string name, bool on) { Do(() => Control<CheckBox>(name).Checked = on); }
            /// <summary>
            /// Setting Value raises only ValueChanged, so OnScroll is raised afterwards to run the
            /// handlers that react to the user dragging the slider.
            /// </summary>
            public void Scroll(string name, int value) { Do(() => { TrackBar bar = Control<TrackBar>(name); bar.Value = value; Raise(bar, "OnScroll"); }); }
            /// <summary>
            /// The Click handlers run first, while the old item is still selected; setting
            /// SelectedItem then raises the selection-change handlers.
            /// </summary>
            public void Select(string name, string item) { Do(() => { ComboBox combo = Control<ComboBox>(name); Raise(combo, "OnClick"); combo.SelectedItem = item; }); }

            /// <summary>Types the text and leaves the box, which takes it as its value.</summary>
            public void Type(string name, string text)
            {
                Do(() =>
                {
                    UpDownBase box = Control<UpDownBase>(name);
                    box.Text = text;
                    // ValidateEditText is the protected step an up-down box runs when it leaves
                    // edit mode. For a NumericUpDown it parses the text and sets Value kept within
                    // Minimum and Maximum, so typing 5000 into a box limited to 480 yields 480.
                    box.GetType().GetMethod("ValidateEditText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, null);
                });
            }

            public decimal Value(string name) { return Get(() => Control<NumericUpDown>(name).Value); }
            public int Position(string name) { return Get(() => Control<TrackBar>(name).Value); }
            public string Text(string name) { return Get(() => Control<Control>(name).Text); }
            public bool Enabled(string name) { return Get(() => Control<Control>(name).Enabled); }
            /// <summary>
            /// Only check boxes and radio buttons are expected; any other control fails the cast.
            /// </summary>
            public bool Checked(string name) { return Get(() => { Control c = Control<Control>(name); return c is CheckBox ? ((CheckBox)c).Checked : ((RadioButton)c).Checked; }); }
            /// <summary>
            /// Lists each item's ToString text, so the tests can match whole lines of the info and
            /// error lists.
            /// </summary>
            public string[] Lines(string name) { return Get(() => Control<ListBox>(name).Items.Cast<object>().Select(o => o.ToString()).ToArray()); }
        }

        /// <summary>
        /// Polls every 20 ms until find returns a non-null value or WaitMs has passed. It then
        /// throws a TimeoutException, so a missing dialog or state fails the test instead of
        /// hanging it.
        /// </summary>
        private static T WaitFor<T>(Func<T> find) where T : class
        {
            for (DateTime end = DateTime.UtcNow.AddMilliseconds(WaitMs); DateTime.UtcNow < end; Thread.Sleep(20))
            {
                try
                {
                    T found = find();
                    if (found != null)
                        return found;
                }
                catch (InvalidOperationException) { }       // the form list changed while read
            }
            throw new TimeoutException("Waited in vain.");
        }

        private static void WaitUntil(Func<bool> condition)
        {
            // Turns the condition into a non-null empty string when it holds, so WaitFor's null
            // test can stand for false.
            WaitFor(() => condition() ? "" : null);
        }

        private static Form OpenForm(Func<Form, bool> match)
        {
            // ToArray snapshots the open-forms collection before matching. An
            // InvalidOperationException raised while the dialog's thread adds or removes forms is
            // swallowed by WaitFor, which then polls again.
            return WaitFor(() => Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(match));
        }

        /// <summary>
        /// Runs a dialog of the driver on this thread and the steps on it from a task, which ends
        /// with the press of the dialog's button; exceptions in the steps or the dialog fail the test.
        /// </summary>
        private static void Dialog(Action show, Func<Form, bool> match, string button, Action<Page> steps)
        {
            // Written from both the dialog's thread and the task; the ?? assignments keep the
            // first exception that arrives.
            Exception failure = null;
            Thread dialogThread = Thread.CurrentThread;
            // Records only exceptions on the dialog's thread, which runs the modal loop. The
            // handler is attached before the task starts, so no failure raised in the dialog is
            // missed.
            ThreadExceptionEventHandler onError = (sender, e) => { if (Thread.CurrentThread == dialogThread) failure = failure ?? e.Exception; };
            Application.ThreadException += onError;
            // The steps run on a pool thread, because this thread is blocked in show() until the
            // dialog closes.
            Task task = Task.Run(() =>
            {
                // Waits for the matching form to appear, since the task may start before show()
                // has opened the dialog.
                Page page = new Page(OpenForm(match));
                // A failing step is stored rather than thrown. The finally block still presses the
                // button, so the modal show returns and the test ends instead of hanging; a null
                // button name means the first Button among the form's direct controls.
                try { steps(page); }
                catch (Exception e) { failure = failure ?? e; }
                finally { page.Do(() => ((IButtonControl)(button != null ? page.Control<Control>(button) : page.Form.Controls.OfType<Button>().First())).PerformClick()); }
            });
            // Blocks in the dialog's modal loop until the task's button press closes it. The
            // handler is detached even when show() throws.
            try { show(); }
            finally { Application.ThreadException -= onError; }
            // Waits for the task to finish before failures are read; a task still running after
            // WaitMs fails here.
            Assert.True(task.Wait(WaitMs));
            // The first failure from either thread is rethrown with its original stack trace.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Opens the camera, lets set it up, shows its property page as the host does and runs the
        /// steps on it; returns the settings XML the device holds after the page's Close button.
        /// </summary>
        private static string PropertyPage(string alias, Action<int, Page> steps, Action<uEye> setUp = null)
        {
            // The finally block closes the device whatever the dialog or the assertions do.
            int id = Open(alias);
            try
            {
                // The setup runs on the open camera before the page opens, so the page loads the
                // values it sets.
                if (setUp != null)
                    setUp(Camera(id));
                Dialog(() =>
                {
                    bool cancelled;
                    // The call returns only after the task has pressed Ok_Button, and pressing
                    // that button must not report the dialog as cancelled.
                    Assert.True(Driver.ShowDevicePropertyDialog(id, 0, out cancelled), LastError());
                    Assert.False(cancelled);
                }, form => form is uEye_PropertyPage, "Ok_Button", page => steps(id, page));
                // Read after the dialog has closed, so the XML shows what the page left on the
                // device.
                return (string)Device(id, Code.ncdcGetDefaultSettingsXmlDocumentString, "");
            }
            finally { Driver.CloseDevice(id); }
        }

        private static unsafe int[] Aoi(uEye camera)
        {
            uEye.IS_RECT aoi = new uEye.IS_RECT();
            // The camera writes the rectangle into the stack struct through its address. The
            // result lists X, Y, width and height, the order the tests compare.
            camera.AOI(2, (IntPtr)(&aoi), (uint)sizeof(uEye.IS_RECT));
            return new[] { aoi.s32X, aoi.s32Y, aoi.s32Width, aoi.s32Height };
        }

        /// <summary>A value the camera answers through a pointer (a command with a 4 or 8 byte result).</summary>
        private static unsafe T Get<T>(Func<uint, IntPtr, uint, int> command, uint u32Command) where T : struct
        {
            // An eight-byte double serves as the buffer so that results of four or eight bytes
            // both fit. For example, Get<int>(camera.Blacklevel, 3) passes a size of 4, and
            // PtrToStructure reads an int back from the buffer's first four bytes.
            double f64Value = 0;
            command(u32Command, (IntPtr)(&f64Value), (uint)Marshal.SizeOf(typeof(T)));
            return (T)Marshal.PtrToStructure((IntPtr)(&f64Value), typeof(T));
        }

        private static double FrameRate(uEye camera)
        {
            double f64Rate = 0;
            // The get command is passed in the rate argument, and the camera answers through the
            // ref argument.
            camera.SetFrameRate((double)uEye.IS_GET_CMD.IS_GET_FRAMERATE, ref f64Rate);
            return f64Rate;
        }

        private static unsafe int[] Flash(uEye camera)
        {
            uEye.IO_FLASH_PARAMS flash = new uEye.IO_FLASH_PARAMS();
            camera.IO(17, (IntPtr)(&flash), (uint)sizeof(uEye.IO_FLASH_PARAMS));
            // Element 0 is the value that changes with the flash mode radio buttons and element 3
            // the one that changes with the auto-duration check box, as IoFlash shows; elements 1
            // and 2 are the struct's delay and duration.
            return new[] { Get<int>(camera.IO, 19), flash.s32Delay, (int)flash.u32Duration, Get<int>(camera.IO, 34) };
        }

        private static double[] AutoParameter(uEye camera, int s32Get)
        {
            double f64First = 0, f64Second = 0;
            // The read command goes in s32Get, and the camera returns the pair through both ref
            // arguments.
            camera.SetAutoParameter(s32Get, ref f64First, ref f64Second);
            return new[] { f64First, f64Second };
        }

        private static int[] Gains(uEye camera)
        {
            // Each of the four command values with -1 in the other arguments reads one gain, in
            // the order the tests compare: master, red, green, blue.
            return new[] { 0x8000, 0x8001, 0x8002, 0x8003 }.Select(get => camera.SetHardwareGain(get, -1, -1, -1)).ToArray();
        }

        /// <summary>Settings of the settings XML, by element name.</summary>
        private static double[] Settings(string xml, params string[] names)
        {
            // Takes the text after the first opening tag of each name up to the next '<', parses
            // it with the invariant culture and rounds it to 6 decimals. For example,
            // "<s32Gamma>150</s32Gamma>" gives 150. A missing element leaves no second split part
            // and throws.
            return names.Select(name => Math.Round(double.Parse(xml.Split(new[] { "<" + name + ">" }, StringSplitOptions.None)[1].Split('<')[0], CultureInfo.InvariantCulture), 6)).ToArray();
        }

        [Fact]
        public void PropertyPageOpensWithTheCameraValuesAndKeepsThemOnClose()
        {
            // Every value is set on the camera in setUp, before the page opens. The steps check
            // that the page loads these values, and the XML check afterwards shows that OK kept
            // them.
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                Assert.Equal("uEye Property Page   Sim Cam 1280 C  4103000001", page.Get(() => page.Form.Text));
                Assert.True(page.Get(() => page.Form.Modal));
                string[] info = page.Lines("CameraInfo_ListBox");
                Assert.Contains(info, line => line.StartsWith("Serial Number:") && line.EndsWith(" 4103000001"));
                Assert.Contains(info, line => line.StartsWith("uEye Sensor ID:") && line.EndsWith(" 101"));
                Assert.True(page.Checked("Color_RGB24_RadioButton"));
                // The AOI boxes show the rectangle set in setUp, while the maximum labels show 480
                // = 1280 − 800 and 424 = 1024 − 600 for the 1280 x 1024 colour sensor.
                Assert.Equal(new decimal[] { 64, 32, 800, 600 }, new[] { "EditPosX", "EditPosY", "EditWidth", "EditHeight" }.Select(page.Value));
                Assert.Equal(new[] { "480", "424", "1280", "1024" }, new[] { "LblPoxXMax", "LblPosYMax", "LblWidthMax", "LblHeightMax" }.Select(page.Text));
                Assert.Equal("30", page.Text("DomainUpDown_Pixelclock"));
                Assert.Equal(20m, page.Value("NumericUpDown_Exposure"));
                Assert.Equal(new decimal[] { 35, 10, 20, 30, 150, 4, 12 },
                    new[] { "EditMasterGain", "EditRedGain", "EditGreenGain", "EditBlueGain", "EditGamma", "EditEdgeEnhancement", "EditBlacklevelOffset" }.Select(page.Value));
                Assert.True(page.Checked("CheckGainBoost") && page.Checked("Sensor_Hotpixelkorrektur_CheckBox") && !page.Checked("CheckBox_Bl_Automatic"));
                Assert.True(page.Checked("RadioSoftwareTrigger") && page.Checked("CheckTriggerDelay"));
                Assert.Equal(new decimal[] { 2000, 500 }, new[] { "EditTriggerdelay", "EditTriggerTimeout" }.Select(page.Value));
                Assert.True(page.Checked("IO_Flash_Constant_High_RadioButton"));
                Assert.Equal(new decimal[] { 300, 400, -5, 7 },
                    new[] { "IO_Flash_Delay_NumericUpDown", "IO_Flash_Duration_NumericUpDown", "NumericUpDown_AWB_Red_offset", "NumericUpDown_AWB_Blue_offset" }.Select(page.Value));
                Assert.Empty(page.Lines("listBoxErrorState"));
            }, camera =>
            {
                camera.SetColorMode(uEye.IS_CM_BGR8_PACKED);
                unsafe
                {
                    uEye.IS_RECT aoi = new uEye.IS_RECT { s32X = 64, s32Y = 32, s32Width = 800, s32Height = 600 };
                    camera.AOI(1, (IntPtr)(&aoi), (uint)sizeof(uEye.IS_RECT));
                    double f64Exposure = 20;
                    camera.Exposure(12, (IntPtr)(&f64Exposure), 8);
                    // Four values on one pinned array, passed one element at a time through ps32 +
                    // n: edge enhancement 4, the blacklevel mode, blacklevel offset 12, and 3 for
                    // IO command 20. The 3 reappears as u32FlashMode in the XML.
                    int[] as32Values = { 4, uEye.IS_AUTO_BLACKLEVEL_OFF, 12, 3 };
                    // fixed pins the array, so the element pointers stay valid while the camera
                    // reads them.
                    fixed (int* ps32 = as32Values)
                    {
                        camera.EdgeEnhancement(uEye.IS_EDGE_ENHANCEMENT_CMD_SET, (IntPtr)ps32, 4);
                        camera.Blacklevel(uEye.IS_BLACKLEVEL_CMD_SET_MODE, (IntPtr)(ps32 + 1), 4);
                        camera.Blacklevel(uEye.IS_BLACKLEVEL_CMD_SET_OFFSET, (IntPtr)(ps32 + 2), 4);
                        camera.IO(20, (IntPtr)(ps32 + 3), 4);
                    }
                    uEye.IO_FLASH_PARAMS flash = new uEye.IO_FLASH_PARAMS { s32Delay = 300, u32Duration = 400 };
                    camera.IO(18, (IntPtr)(&flash), (uint)sizeof(uEye.IO_FLASH_PARAMS));
                }
                camera.SetPixelClock(30);
                camera.SetHardwareGain(35, 10, 20, 30);
                camera.SetGainBoost(uEye.IS_SET_GAINBOOST_ON);
                camera.SetGamma(150);
                camera.HotPixel(1, IntPtr.Zero, 0);
                camera.SetExternalTrigger(0x1008);
                camera.SetTriggerDelay(2000);
                // The camera counts the timeout in 10 ms units, so 50 appears as 500 in
                // EditTriggerTimeout.
                camera.SetTimeout(0, 50);
                double f64Red = -5, f64Blue = 7;
                camera.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB, ref f64Red, ref f64Blue);
            });
            // The XML, read after Close, still holds the setUp values; there is no pixel clock 40
            // or any other value changed by the page.
            Assert.Equal(new double[] { 1, 64, 800, 30, 20, 35, 1, 150, 4, 1, 3, 2000 }, Settings(xml, "s32ColorMode", "s32XPosAOI", "s32WidthAOI", "s32Pixelclock",
                "f64Exposure", "s32MasterGain", "s32GainBoost", "s32Gamma", "s32EdgeEnhancement", "s32HotpixelMode", "u32FlashMode", "s32TriggerDelay"));
        }

        [Fact]
        public void ImageFormatAndColourMode()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("ImageFormat");
                page.Click("Color_RGB24_RadioButton");
                // Each click is checked against the camera at once, so the handler sets the mode
                // on the camera itself rather than only when the page closes.
                Assert.Equal(uEye.IS_CM_BGR8_PACKED, camera.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE));
                page.Click("RawBayerY8_RadioButton");
                Assert.Equal(uEye.IS_CM_SENSOR_RAW8, camera.SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE));
                Assert.True(page.Checked("RawBayerY8_RadioButton") && !page.Checked("Color_RGB24_RadioButton"));
                page.Select("ComboBox_ImageFormat", "640 x 480");
                // The chosen format is centred on the 1280 x 1024 sensor: (1280 − 640) / 2 = 320
                // and (1024 − 480) / 2 = 272.
                Assert.Equal(new[] { 320, 272, 640, 480 }, Aoi(camera));
                Assert.Empty(page.Lines("listBoxErrorState"));
            });
            Assert.Contains("<sFormatName>640 x 480<", xml);
            Assert.Equal(new double[] { uEye.IS_CM_SENSOR_RAW8 }, Settings(xml, "s32ColorMode"));
        }

        [Fact]
        public void CameraErrorsShowInTheErrorList()
        {
            PropertyPage(MonoAlias, (id, page) =>
            {
                page.Tab("ImageFormat");
                page.Click("Color_RGB24_RadioButton");
                // The mono camera refuses the colour mode, so it keeps MONO8, and the page reports
                // the refusal as a line of its error list.
                Assert.Equal(uEye.IS_CM_MONO8, Camera(id).SetColorMode((int)uEye.IS_GET_CMD.IS_GET_COLOR_MODE));
                Assert.Contains("Error: Can´t set colormode (RGB24)", page.Lines("listBoxErrorState"));
            });
        }

        [Fact]
        public void AoiPositionAndSizeWithinTheirLimits()
        {
            string xml = PropertyPage(MonoAlias, (id, page) =>
            {
                page.Tab("AOI");
                page.Type("EditWidth", "401");                  // on the camera's 4 pixel grid
                page.Type("EditPosX", "101");
                page.Type("EditHeight", "5000");                // held to the maximum
                page.Scroll("SliderHeight", 300);
                page.Type("EditPosY", "9999");
                // Width 401 becomes 400 and X 101 becomes 100. The height box takes the slider's
                // 300. Y 9999 is held to 180, the largest value that keeps 300 rows on the 480-row
                // sensor.
                Assert.Equal(new[] { 100, 180, 400, 300 }, Aoi(Camera(id)));
                Assert.Equal(new decimal[] { 100, 180, 400, 300 }, new[] { "EditPosX", "EditPosY", "EditWidth", "EditHeight" }.Select(page.Value));
                // The position limits are sensor size minus AOI size: 640 − 400 = 240 and 480 −
                // 300 = 180.
                Assert.Equal(new[] { "240", "180" }, new[] { "LblPoxXMax", "LblPosYMax" }.Select(page.Text));
            });
            Assert.Equal(new double[] { 100, 180, 400, 300 }, Settings(xml, "s32XPosAOI", "s32YPosAOI", "s32WidthAOI", "s32HeightAOI"));
        }

        [Fact]
        public void SubsamplingAndBinning()
        {
            string xml = PropertyPage(MonoAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("AOI");
                page.Select("ComboHorizontalSubsampling", "2x");
                // Halving the columns halves the AOI width from 640 to 320, and the page's width
                // box follows the camera.
                Assert.Equal(new[] { 2, 320 }, new[] { camera.SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING_FACTOR_HORIZONTAL), Aoi(camera)[2] });
                Assert.Equal(320m, page.Value("EditWidth"));
                page.Select("ComboVerticalBinning", "2x");
                // Choosing vertical binning turns subsampling off again (mode 0, horizontal combo
                // back to 1x). The width returns to 640, and the height becomes 480 / 2 = 240.
                Assert.Equal(new[] { 0, 1, 2 }, new[] { camera.SetSubSampling((int)uEye.IS_GET_CMD.IS_GET_SUBSAMPLING), camera.SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_HORIZONTAL), camera.SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_VERTICAL) });
                Assert.Equal(new[] { "1x", "1x", "2x" }, new[] { "ComboHorizontalSubsampling", "ComboHorizontalBinning", "ComboVerticalBinning" }.Select(page.Text));
                Assert.Equal(new decimal[] { 640, 240 }, new[] { "EditWidth", "EditHeight" }.Select(page.Value));
            });
            Assert.Equal(new double[] { 1, 1, 2, 640, 240 }, Settings(xml, "s32Subsampling_Horizontal", "s32Binning_Horizontal", "s32Binning_Vertikal", "s32WidthAOI", "s32HeightAOI"));
        }

        [Fact]
        public void PixelClockFrameRateAndExposure()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("Timing");
                // Slider position 7 gives 40 on the camera and in the pixel clock text.
                page.Scroll("Slider_Pixelclock", 7);
                Assert.Equal(40, camera.SetPixelClock((int)uEye.IS_GET_CMD.IS_GET_PIXEL_CLOCK));
                Assert.Equal("40", page.Text("DomainUpDown_Pixelclock"));
                // Only Text is set, with no event raised; the camera's clock changing to 10 shows
                // that the page acts on the text change, and the slider moves to position 1.
                page.Do(() => page.Control<DomainUpDown>("DomainUpDown_Pixelclock").Text = "10");
                Assert.Equal(10, camera.SetPixelClock((int)uEye.IS_GET_CMD.IS_GET_PIXEL_CLOCK));
                Assert.Equal(1, page.Position("Slider_Pixelclock"));
                Assert.Equal(string.Format("{0:0.##} fps", FrameRate(camera)), page.Text("LblFramerateMax"));
                page.Type("NumericUpDown_Framerate", "3");
                Assert.Equal(3, FrameRate(camera), 2);
                // The minimum the camera allows at 10 MHz is 0.5 fps, so the box and the camera
                // both hold 0.5.
                page.Type("NumericUpDown_Framerate", "0.1");    // held to the minimum, 0.5 fps
                Assert.Equal(0.5, FrameRate(camera), 3);
                Assert.Equal(0.5m, page.Value("NumericUpDown_Framerate"));
                page.Type("NumericUpDown_Exposure", "25");
                Assert.Equal(25, Get<double>(camera.Exposure, 7), 3);
                page.Type("NumericUpDown_Exposure", "999999");  // held to the maximum, one frame
                double f64Maximum = Get<double>(camera.Exposure, 7);
                // At 0.5 fps one frame lasts 2000 ms, and the longest exposure the camera grants
                // is 1999.97 ms; the label shows the camera's maximum with up to two decimals.
                Assert.Equal(new[] { string.Format("{0:0.##} ms", f64Maximum), "1999.97" }, new[] { page.Text("LblExposureTimeMax"), page.Value("NumericUpDown_Exposure").ToString() });
                page.Scroll("SliderExposureTime", 100);
                Assert.Equal(2.01, Get<double>(camera.Exposure, 7), 3);
                Assert.Equal(2.01m, page.Value("NumericUpDown_Exposure"));
                Assert.False(page.Enabled("CheckBox_LongTimeExposure"));    // the camera has no long exposure
            });
            Assert.Equal(new double[] { 10, 0.5, 2.01 }, Settings(xml, "s32Pixelclock", "f64Framerate", "f64Exposure"));
            // The maximum frame rate at 10 MHz is 1 / (1280 · 1024 / 10e6 + 0.002) = 1 / 0.133072
            // ≈ 7.51 fps, rounded to 6 decimals the same way Settings rounds.
            Assert.Equal(new[] { 0.5, Math.Round(1 / (1280 * 1024 / 10e6 + 0.002), 6) }, Settings(xml, "f64MinFramerate", "f64MaxFramerate"));
        }

        [Fact]
        public void GainsAndGainBoost()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                page.Tab("ImageParameter");
                // Sliders, typed boxes and the check box are mixed, so both input routes reach the
                // camera's gains.
                page.Scroll("SliderMasterGain", 30);
                page.Type("EditRedGain", "40");
                page.Scroll("SliderGreenGain", 50);
                // The gain range ends at 100, so the box, the slider and the camera all hold 100.
                page.Type("EditBlueGain", "500");               // held to the maximum
                page.Check("CheckGainBoost", true);
                Assert.Equal(new[] { 30, 40, 50, 100 }, Gains(Camera(id)));
                Assert.Equal(new decimal[] { 30, 40, 50, 100 }, new[] { "EditMasterGain", "EditRedGain", "EditGreenGain", "EditBlueGain" }.Select(page.Value));
                Assert.Equal(100, page.Position("SliderBlueGain"));
                Assert.Equal(uEye.IS_SET_GAINBOOST_ON, Camera(id).SetGainBoost((int)uEye.IS_GET_CMD.IS_GET_GAINBOOST));
            });
            Assert.Equal(new double[] { 30, 100, 1 }, Settings(xml, "s32MasterGain", "s32BlueGain", "s32GainBoost"));
        }

        [Fact]
        public void BlackLevelGammaAndEdgeEnhancement()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("ImageParameter");
                // Turning automatic blacklevel on and off is read back through the blacklevel
                // mode; reading command 7 gives the offset.
                page.Check("CheckBox_Bl_Automatic", true);
                Assert.Equal(uEye.IS_AUTO_BLACKLEVEL_ON, Get<int>(camera.Blacklevel, 3));
                page.Check("CheckBox_Bl_Automatic", false);
                page.Scroll("SliderBlacklevelOffset", 70);
                Assert.Equal(new[] { uEye.IS_AUTO_BLACKLEVEL_OFF, 70 }, new[] { Get<int>(camera.Blacklevel, 3), Get<int>(camera.Blacklevel, 7) });
                // The offset range ends at 255, and the camera holds 255.
                page.Type("EditBlacklevelOffset", "300");       // held to the maximum
                Assert.Equal(255, Get<int>(camera.Blacklevel, 7));
                page.Check("CheckGamma", true);
                page.Scroll("SliderGamma", 160);
                Assert.Equal(160, camera.SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA));
                // Gamma is held to 220, and the slider follows the box.
                page.Type("EditGamma", "999");
                Assert.Equal(new[] { 220, 220 }, new[] { camera.SetGamma((int)uEye.IS_GET_CMD.IS_GET_GAMMA), page.Position("SliderGamma") });
                page.Check("CheckEdgeEnhancement", true);
                page.Type("EditEdgeEnhancement", "20");
                // 20 is held to 9 on the camera and the slider; unchecking the box then sets edge
                // enhancement to 0.
                Assert.Equal(new[] { 9, 9 }, new[] { Get<int>(camera.EdgeEnhancement, 3), page.Position("SliderEdgeEnhancement") });
                page.Check("CheckEdgeEnhancement", false);
                Assert.Equal(0, Get<int>(camera.EdgeEnhancement, 3));
            });
            Assert.Equal(new double[] { 255, 220, 0 }, Settings(xml, "s32BlacklevelOffset", "s32Gamma", "s32EdgeEnhancement"));
        }

        [Fact]
        public void HotPixelCorrection()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("Miscellaneous");
                // The camera's hot pixel mode goes 2, 3, 1 as the two check boxes go on and off: 3
                // with both on, 1 with only the sensor correction on, and the XML keeps that 1.
                page.Check("Hotpixelkorrektur_CheckBox", true);
                Assert.Equal(2, Get<int>(camera.HotPixel, 0x8000));
                page.Check("Sensor_Hotpixelkorrektur_CheckBox", true);
                Assert.Equal(3, Get<int>(camera.HotPixel, 0x8000));
                page.Check("Hotpixelkorrektur_CheckBox", false);
                Assert.Equal(1, Get<int>(camera.HotPixel, 0x8000));
            });
            Assert.Equal(new double[] { 1 }, Settings(xml, "s32HotpixelMode"));
        }

        [Fact]
        public void TriggerModeDelayAndTimeout()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("Trigger");
                page.Click("RadioSoftwareTrigger");
                // Each trigger radio button gives its own camera value: 0x1008, 0x1001 and 0x1002.
                // With an edge trigger chosen, the software trigger preview button is disabled.
                Assert.Equal(0x1008, camera.SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER));
                page.Click("RadioFallingEdge");
                Assert.Equal(0x1001, camera.SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER));
                Assert.False(page.Enabled("Button_Software_Trigger_Preview"));
                page.Click("RadioRisingEdge");
                Assert.Equal(0x1002, camera.SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER));
                page.Check("CheckTriggerDelay", true);
                page.Scroll("SliderTriggerdelay", 1500);
                Assert.Equal(1500, camera.SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY));
                page.Type("EditTriggerdelay", "50000");         // held to the camera's maximum
                Assert.Equal(new[] { 30000, 30000 }, new[] { camera.SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY), (int)page.Value("EditTriggerdelay") });
                // The 5000 ms typed in are stored on the camera as 500 units, while the slider
                // stays in ms at 5000.
                page.Type("EditTriggerTimeout", "5000");        // ms; the camera counts 10 ms
                uint u32Timeout = 0;
                camera.GetTimeout(0, ref u32Timeout);
                // The ref argument is filled by the camera; 0 is the initial value.
                Assert.Equal(new[] { 500, 5000 }, new[] { (int)u32Timeout, page.Position("SliderTriggerTimeout") });
                page.Check("CheckTriggerDelay", false);
                Assert.Equal(0, camera.SetTriggerDelay((int)uEye.IS_GET_CMD.IS_GET_TRIGGER_DELAY));
            });
            Assert.Equal(new double[] { 0x1002, 500, 0 }, Settings(xml, "s32ExternalTrigger", "s32Timeout", "s32TriggerDelay"));
        }

        [Fact]
        public void WhiteBalance()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("tabPage1");
                // The Kelvin mode shows as the pair (1, 2) in the camera's auto parameters, the
                // Grey World mode as (1, 1). The colour space combo shows sRGB D65 first, and CIE
                // RGB E gives 4.
                page.Select("ComboBox_AWB_Mode_AWB", "Auto (Kelvin)");
                Assert.Equal(new[] { 1, 2 }, new[] { Get<int>(camera.AutoParameter, 4), Get<int>(camera.AutoParameter, 2) });
                Assert.Equal("sRGB D65", page.Text("ComboBox_AWB_Kelvin"));
                page.Select("ComboBox_AWB_Kelvin", "CIE RGB E");
                Assert.Equal(4, Get<int>(camera.AutoParameter, 7));
                page.Select("ComboBox_AWB_Mode_AWB", "Auto (Grey World)");
                Assert.Equal(new[] { 1, 1 }, new[] { Get<int>(camera.AutoParameter, 4), Get<int>(camera.AutoParameter, 2) });
                Assert.Equal("Auto (Grey World)", page.Text("ComboBox_AWB_Mode_ImageParameter"));
                page.Scroll("Slider_AWB_Red_offset", -10);
                // The blue offset is held to 50, and the gain range read back starts at 0 and ends
                // at the 60 typed in.
                page.Type("NumericUpDown_AWB_Blue_offset", "99");   // held to the maximum
                page.Type("NumericUpDown_AWB_Maximum_gain", "60");
                Assert.Equal(new double[] { -10, 50, 0, 60 }, AutoParameter(camera, (int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_OFFSET_RGB).Concat(AutoParameter(camera, (int)uEye.IS_GET_CMD.IS_GET_AUTO_WB_GAIN_RANGE)));
                page.Check("CheckBox_AWB_RunOnce", true);          // balances once, then the mode goes off
                // The page runs the balance once and then sets the mode combo to Off and clears
                // RunOnce; the test polls the dialog's thread until both show.
                WaitUntil(() => page.Get(() => page.Control<ComboBox>("ComboBox_AWB_Mode_AWB").Text == "Off" && !page.Control<CheckBox>("CheckBox_AWB_RunOnce").Checked));
                // The pause lets the camera settle before the mode and the gains are read.
                Thread.Sleep(200);
                Assert.Equal(new[] { 0, 0 }, new[] { Get<int>(camera.AutoParameter, 4), Get<int>(camera.AutoParameter, 2) });
                // The blue gain stops at the maximum gain of 60, and the edit boxes show the same
                // gains the camera holds.
                Assert.Equal(new[] { 0, 0, 6, 60 }, Gains(camera));             // grey world plus the offsets, up to the maximum
                Assert.Equal(new decimal[] { 0, 6, 60 }, new[] { "EditRedGain", "EditGreenGain", "EditBlueGain" }.Select(page.Value));
            });
            Assert.Equal(new double[] { -10, 50, 60, 0 }, Settings(xml, "s32RedOffset", "s32BlueOffset", "s32MaximumGain", "u32Mode"));

            // Offsets set on the camera 60 apart (40 and −20) before the page opens are shown
            // unchanged by the page.
            PropertyPage(ColorAlias, (id, page) =>             // offsets more than 50 apart
                Assert.Equal(new decimal[] { 40, -20 }, new[] { "NumericUpDown_AWB_Red_offset", "NumericUpDown_AWB_Blue_offset" }.Select(page.Value)),
                camera => { double f64Red = 40, f64Blue = -20; camera.SetAutoParameter((int)uEye.IS_GET_CMD.IS_SET_AUTO_WB_OFFSET_RGB, ref f64Red, ref f64Blue); });
        }

        [Fact]
        public void IoFlash()
        {
            string xml = PropertyPage(ColorAlias, (id, page) =>
            {
                uEye camera = Camera(id);
                page.Tab("IO");
                // The delay box stays disabled until a flash mode with a delay, here low active,
                // is chosen.
                Assert.False(page.Enabled("IO_Flash_Delay_NumericUpDown"));
                page.Click("IO_Flash_Low_Active_RadioButton");
                Assert.True(page.Enabled("IO_Flash_Delay_NumericUpDown"));
                page.Scroll("IO_Flash_Delay_Slider", 300);
                page.Type("IO_Flash_Duration_NumericUpDown", "400");
                page.Type("IO_Flash_Delay_NumericUpDown", "2000000");  // held to the maximum
                // The 2000000 delay is held to 1000000 on the camera and on the delay slider; the
                // duration is 400 and auto duration 0.
                Assert.Equal(new[] { 5, 1000000, 400, 0 }, Flash(camera));
                Assert.Equal(new[] { 1000000, 400 }, new[] { "IO_Flash_Delay_Slider", "IO_Flash_Duration_Slider" }.Select(page.Position));
                page.Check("IO_Flash_Duration_Auto_Checkbox", true);
                // Auto duration turns element 3 to 1 and disables the delay box again. High active
                // then gives mode 6 and constant low mode 4, which disables the auto check box.
                Assert.Equal(1, Flash(camera)[3]);
                Assert.False(page.Enabled("IO_Flash_Delay_NumericUpDown"));
                page.Click("IO_Flash_High_Active_RadioButton");
                Assert.Equal(6, Flash(camera)[0]);
                page.Click("IO_Flash_Constant_Low_RadioButton");
                Assert.Equal(4, Flash(camera)[0]);
                Assert.False(page.Enabled("IO_Flash_Duration_Auto_Checkbox"));
            });
            Assert.Equal(new double[] { 4, 1000000, 400, 1 }, Settings(xml, "u32FlashMode", "u32CurrentFlashDelay", "u32CurrentFlashDuration", "u32CurrentFlashDurationAuto"));
        }

        [Fact]
        public void PreviewShowsTheFramesAndTheSoftwareTrigger()
        {
            PropertyPage(MonoAlias, (id, page) =>
            {
                // The frame count is the number that follows the label's "Frames: " prefix.
                Func<int> frames = () => int.Parse(page.Text("LblFrames").Substring("Frames: ".Length));
                int before = frames();
                page.Click("Start_Stop_Preview");
                page.Select("ComboBox_ImageFormat", "640 x 480");
                page.Select("ComboBox_ImageFormat", "undefined");     // the preview goes on after either choice
                Assert.Equal("Stop", page.Text("Start_Stop_Preview"));
                WaitUntil(() => frames() >= before + 3);
                page.Click("Start_Stop_Preview");
                int started = 1;
                // started begins at 1, so a 0 after the call shows the camera wrote it and video
                // has stopped.
                Camera(id).HasVideoStarted(ref started);
                Assert.Equal(new object[] { 0, "Start" }, new object[] { started, page.Text("Start_Stop_Preview") });
                // The pause lets the preview's last frames arrive before the counter is read for
                // the trigger.
                Thread.Sleep(200);
                page.Tab("Trigger");
                page.Click("RadioSoftwareTrigger");
                before = frames();
                page.Click("Button_Software_Trigger_Preview");
                // One press of the software trigger must add exactly one frame to the counter.
                WaitUntil(() => frames() == before + 1);
                Assert.Empty(page.Lines("listBoxErrorState"));
            });
        }

        /// <summary>Runs a driver call that shows a message box; returns the box's text once its button is pressed.</summary>
        private static string MessageBox(Action call)
        {
            string text = null;
            // Matches the form by type name and reads its text from a private field. A null button
            // name presses the form's first Button, which closes the box.
            Dialog(call, form => form.GetType().Name == "MessageBoxForm", null,
                page => text = (string)page.Form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page.Form));
            return text;
        }

        [Fact]
        public void TestDialogDigitizesAndTellsTheResult()
        {
            int id = Open(MonoAlias);
            try
            {
                // The test dialog reports success through the message box, and the call's return
                // value also has to be true.
                Assert.Equal("Test succeed", MessageBox(() => Assert.True(Driver.ShowDeviceTestDialog(id, 0), LastError())));
                // With an edge trigger and no trigger signal, the frame waits only 10 timeout
                // units (100 ms) and then fails.
                Camera(id).SetExternalTrigger(0x1001);          // no trigger comes: the frame times out
                Camera(id).SetTimeout(0, 10);
                // This failing call is made directly rather than through MessageBox, and the
                // assertions check only its false return and the driver's last error text.
                Assert.False(Driver.ShowDeviceTestDialog(id, 0));
                Assert.Equal("ncDrvError: Test failed", LastError());
            }
            finally { Driver.CloseDevice(id); }
        }

        [Fact]
        public void AboutDialogShowsTheVersion()
        {
            // The about box's text must hold the version line, with its tab and line break, as the
            // driver writes it.
            Assert.Contains("Productversion:\t4.95.1.0\r\n", MessageBox(() => Driver.ShowDriverAboutDialog()));
        }
    }
}
