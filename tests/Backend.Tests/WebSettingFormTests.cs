/*
 * Tests WebSettingForm in-process. Each test shows windows through Show, finds their controls by
 * name, and checks the port box, the values saved under SettingsKey, and closing. The constructor
 * deletes that key, so every test starts with nothing saved. Dispose closes every window the test
 * showed, answering the close confirmation with OK, and waits up to 5 s for them to be disposed.
 * Show, Find and Saved are also used by FormDriver in the separate driver process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using WebExeService;
using Xunit;

namespace Backend.Tests
{
    /// <summary>The LAN-access window as Program.Main creates it, shown under X; none needs a wireless adapter.</summary>
    public class WebSettingFormTests : IDisposable
    {
        /// <summary>
        /// WebAccessTests reads and clears this same key.
        /// </summary>
        internal const string SettingsKey = @"Software\elsalor\car-maintenance-store-manage";
        private readonly List<WebSettingForm> forms = new List<WebSettingForm>();

        public WebSettingFormTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
        }

        internal static object Saved(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                // Returns null when the key or the value is missing. A DWORD value comes back as a
                // boxed int, which is why it compares equal to int literals.
                return key == null ? null : key.GetValue(name);
            }
        }

        /// <summary>
        /// Shows a new window; ticked: its box is ticked before Shown, as Shown restores it from the
        /// registry, so that no server starts.
        /// </summary>
        internal static WebSettingForm Show(List<WebSettingForm> forms, bool ticked = false)
        {
            Ui.WaitForDisplay();
            WebSettingForm form = new WebSettingForm();
            forms.Add(form);
            Find<CheckBox>(form, "ceLocalWebSet").Checked = ticked;
            // Restoring happens in the Shown handler, so the wait ends only after it has run.
            // DoEvents then processes messages that the handler queued.
            bool shown = false;
            form.Shown += delegate { shown = true; };
            form.Show();
            Assert.True(Ui.WaitFor(() => shown));
            Application.DoEvents();
            return form;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Looks only among the form's direct children. A missing name gives null, and a
            // control of another type throws InvalidCastException.
            return (T)form.Controls[name];
        }

        public void Dispose()
        {
            List<string> messages = new List<string>();
            // Closing asks for confirmation, so the dialogs are answered OK. The collected
            // messages are not checked here.
            using (Ui.AnswerDialogs(messages, "OK"))
            {
                forms.ForEach(f => f.Close());
                Ui.WaitFor(() => forms.TrueForAll(f => f.IsDisposed), 5000);
            }
        }

        [Fact]
        public void PortBoxTakesDigitsOnlyAndItsAmountFollowsTheText()
        {
            WebSettingForm form = Show(forms);
            CommonControls.TextBoxNonNegativeNumber port = Find<CommonControls.TextBoxNonNegativeNumber>(form, "tbnnnPort");
            // 80 is the default before anything is saved.
            Assert.Equal(80, port.Amount);

            port.Text = "";
            Assert.Equal(0, port.Amount);
            // Typed non-digits are dropped, so "8a0-8.1" keeps 8, 0, 8, 1 and becomes "8081".
            Ui.Type(port, "8a0-8.1");
            Assert.Equal("8081", port.Text);
            Assert.Equal(8081, port.Amount);

            // Amount is not capped to a port range. Setting Text directly to "-5" gives an Amount
            // of 0.
            port.Text = "99999";
            Assert.Equal(99999, port.Amount);
            port.Text = "-5";
            Assert.Equal(0, port.Amount);
        }

        [Fact]
        public void PortTypedAfterShowingIsSavedAndRestoredByTheNextWindow()
        {
            WebSettingForm first = Show(forms);
            // Showing the window saves nothing. Setting the port text saves it at once, as an int.
            Assert.Null(Saved("webServicePort"));
            Assert.False(Find<CheckBox>(first, "ceLocalWebSet").Checked);

            Find<TextBox>(first, "tbnnnPort").Text = "8080";
            Assert.Equal(8080, Saved("webServicePort"));

            WebSettingForm second = Show(forms);
            Assert.Equal("8080", Find<TextBox>(second, "tbnnnPort").Text);
            // The second window restores the port and stays unticked, so the box stays editable.
            Assert.True(Find<TextBox>(second, "tbnnnPort").Enabled);
        }

        [Fact]
        public void UntickingSavesOffAndUnlocksThePort()
        {
            WebSettingForm form = Show(forms, true);
            CheckBox enable = Find<CheckBox>(form, "ceLocalWebSet");
            // Ticked before Shown, the window locks the port box.
            Assert.False(Find<TextBox>(form, "tbnnnPort").Enabled);

            enable.Checked = false;

            // Unticking writes the off flag and the default port.
            Assert.Equal(0, Saved("WebServiceStart"));
            Assert.Equal(80, Saved("webServicePort"));
            Assert.True(Find<TextBox>(form, "tbnnnPort").Enabled);
        }

        [Fact]
        public void EscAndTheCloseButtonAskAndOnlyOkCloses()
        {
            WebSettingForm form = Show(forms);
            List<string> messages = new List<string>();
            using (Ui.AnswerDialogs(messages, "Cancel"))
            {
                // 0x0101 is WM_KEYUP. Escape on the port box raises the close question, which is
                // answered Cancel here.
                Ui.Send(Find<Control>(form, "tbnnnPort"), 0x0101, (int)Keys.Escape);
                Ui.WaitFor(() => messages.Count == 1);
                // Waits half a second with a condition that never holds, so a close following
                // Cancel would show before IsDisposed is checked.
                Ui.WaitFor(() => false, 500);
            }
            Assert.Equal(new[] { "确认关闭远程访问服务吗？" }, messages);
            Assert.False(form.IsDisposed);

            using (Ui.AnswerDialogs(messages, "OK"))
            {
                Find<Button>(form, "sbExit").PerformClick();
                Assert.True(Ui.WaitFor(() => form.IsDisposed));
            }
            // The second message comes from the exit button's own confirmation.
            Assert.Equal(2, messages.Count);
        }
    }
}
