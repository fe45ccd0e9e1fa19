using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The windows and dialogs run on one message loop, so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>Drives Mono's WinForms windows and dialogs as a user would.</summary>
    static class Ui
    {
        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        private static IntPtr display;

        /// <summary>
        /// Waits until the X server takes a connection, and keeps it open, so that the server has a
        /// client throughout: the first window of a test run now and then met "Could not open
        /// display", and WinForms never tries again in that process.
        /// </summary>
        public static void WaitForDisplay()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (display == IntPtr.Zero && (display = XOpenDisplay(IntPtr.Zero)) == IntPtr.Zero && watch.ElapsedMilliseconds < 30000)
            {
                Thread.Sleep(100);
            }
            Assert.NotEqual(IntPtr.Zero, display);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Sends a window message as the keyboard would (WM_KEYUP 0x0101, WM_CHAR 0x0102) through
        /// Mono's XplatUI: with no window manager under Xvfb no window is active, so SendKeys
        /// reaches none.
        /// </summary>
        public static void Send(Control control, int message, int wParam)
        {
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            xplatUI.GetMethod("SendMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, message), (IntPtr)wParam, IntPtr.Zero });
        }

        public static void Type(Control control, string text)
        {
            foreach (char c in text)
            {
                Send(control, 0x0102, c);
            }
        }

        /// <summary>
        /// While a dialog is open: a save dialog gets fileName and Save; a message box's text is
        /// recorded and answered with the button named answer (else Yes, else OK).
        /// </summary>
        public static System.Windows.Forms.Timer AnswerDialogs(List<string> messages, string answer, string fileName = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            HashSet<Form> answered = new HashSet<Form>();
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(answered.Add).ToList())
                {
                    List<Control> controls = form.Controls.Cast<Control>().ToList();
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        Click(controls, answer, "Yes", "OK");
                    }
                    else if (name != null)
                    {
                        name.Text = fileName;
                        Click(controls, "Save");
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button of the first of texts that the dialog has.</summary>
        private static void Click(List<Control> controls, params string[] texts)
        {
            // Clicked later, from the message loop: a dialog that the click opens must not block this tick.
            Button button = texts.Select(t => controls.OfType<Button>().FirstOrDefault(b => b.Text == t)).First(b => b != null);
            button.BeginInvoke((MethodInvoker)button.PerformClick);
        }
    }
}
