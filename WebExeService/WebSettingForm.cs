/*
 * Runs a local web server process for stock lookup from a settings window, and shows the server's
 * LAN address as text and as a QR code. The Shown handler restores the port and on/off state from
 * the current user's registry, then opens the gate flag that lets the checkbox and port box act
 * and save. Checking the box looks up the wireless IPv4 address and the connected network's
 * profile name, then builds the address and starts the server; unchecking it stops the server.
 * Closing asks for confirmation and otherwise hides the window to the tray with the server still
 * running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using MessagingToolkit.QRCode.Codec;

namespace WebExeService
{
    /// <summary>
    /// Settings window that runs a local web server for stock lookup, shows its address and QR
    /// code, and keeps its state in the current user's registry.
    /// </summary>
    public class WebSettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by getWebSettingShowHintQrCode and read by StartWebService, so the address has to be
        /// refreshed before each start; empty or null means no usable wireless address.
        /// </summary>
        private string LocalIP;
        /// <summary>
        /// Port taken from the port box at the moment the address was built; StartWebService passes
        /// this value, not the box's current text.
        /// </summary>
        private int IntPort;
        /// <summary>
        /// Full URL shared by the QR code, the hint text and the test button.
        /// </summary>
        private string strWebAddress;
        /// <summary>
        /// Stays false until Shown has read the registry; until then CheckedChanged will not start
        /// the server and TextChanged will not write the port back.
        /// </summary>
        private bool bNormalStartService = false;
        private IContainer components;
        private CheckBox ceLocalWebSet;
        private CommonControls.TextBoxNonNegativeNumber tbnnnPort;
        private PictureBox pbQrCode;
        private TextBox tbWebHint;
        /// <summary>
        /// One Process instance serves every start and stop, so StopWebService always kills
        /// whatever server StartWebService last launched from this window.
        /// </summary>
        private System.Diagnostics.Process process = new System.Diagnostics.Process();
        private System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
        private Button sbStartTest;
        /// <summary>
        /// Profile name of the current wireless connection, written as a side effect of
        /// getMachineIpAddr through GetConnectedWifiName.
        /// </summary>
        private string NetDesc = "";
        private Button sbExit;
        private Splitter splitter1;
        private Label label1;
        private NotifyIcon notifyIcon1;
        public WebSettingForm()
        {
            InitializeComponent();
        }

        private void WebSettingForm_Load(object sender, EventArgs e)
        {
            // The tray icon's tooltip shows the window title.
            this.notifyIcon1.Text = this.Text;
        }

        /// <summary>
        /// 展现web访问功能配置模块上属性Text的值和生成访问地址二维码，在代码中调用
        /// </summary>
        private void getWebSettingShowHintQrCode()
        {
            LocalIP = getMachineIpAddr();
            // Empty means no qualifying wireless interface; the hint keeps getMachineIpAddr's text
            // and no QR code is made.
            if (string.IsNullOrEmpty(LocalIP) == false)
            {
                IntPort = this.tbnnnPort.Amount;
                strWebAddress = "";
                if (IntPort == 80)
                {
                    strWebAddress = string.Format("http://{0}", LocalIP);
                }
                else
                {
                    strWebAddress = string.Format("http://{0}:{1}", LocalIP, IntPort);
                }
                
                // The QR code holds exactly the string the test button opens, so a phone scan and
                // the F5 test reach the same address.
                QRCodeEncoder qrcodeEncoder = new QRCodeEncoder();
                Image img = qrcodeEncoder.Encode(strWebAddress);
                this.pbQrCode.Image = img;
                // Placeholder {3} is NetDesc, filled by GetConnectedWifiName during the address
                // lookup; it stays empty if no matching profile was found.
                this.tbWebHint.Text = string.Format("端口号为{0},本机的IP为：{1};\r\n\r\n局域网计算机连接无线由{3}后，访问地址：{2}查询库存;\r\n\r\n手机连接无线由{3}后，扫描左侧二维码查询库存。", this.IntPort, LocalIP, strWebAddress,this.NetDesc);
            }
        }

        private void ceLocalWebSet_CheckedChanged(object sender, EventArgs e)
        {
            // Starting needs the loading in Shown to be complete; unchecking below runs at any
            // time.
            if (this.ceLocalWebSet.Checked == true && bNormalStartService==true)
            {
                // Runs first so that LocalIP and IntPort are current before StartWebService reads
                // them; without a wireless address the server is not started.
                getWebSettingShowHintQrCode();
                if (string.IsNullOrWhiteSpace(LocalIP) == false)
                {
                    this.sbStartTest.Enabled = true;
                    this.StartWebService();
                }
                // The enabled state is saved even when no address was found, so the next Shown
                // tries to start again.
                try
                {
                    RegistryKey key = Registry.CurrentUser;
                    using (RegistryKey softwareKey = key.CreateSubKey(@"Software\elsalor\car-maintenance-store-manage"))
                    {
                        // Stored as 1 or 0 so that Convert.ToBoolean in Shown reads it back as the
                        // checkbox state.
                        softwareKey.SetValue("WebServiceStart", 1);//1:启用web访问功能，0：不启用web访问功能
                        softwareKey.SetValue("webServicePort", this.tbnnnPort.Amount);
                    }
                }
                catch
                {
                }
            }
            else if (this.ceLocalWebSet.Checked == false)
            {
                // Clears every trace of the old address, so the test button and the QR code cannot
                // point at a stopped server.
                this.tbWebHint.Text = "";
                this.pbQrCode.Image = null;
                this.sbStartTest.Enabled = false;
                StopWebService();
                try
                {
                    RegistryKey key = Registry.CurrentUser;
                    using (RegistryKey softwareKey = key.CreateSubKey(@"Software\elsalor\car-maintenance-store-manage"))
                    {
                        softwareKey.SetValue("WebServiceStart", 0);//1:启用web访问功能，0：不启用web访问功能
                        softwareKey.SetValue("webServicePort", this.tbnnnPort.Amount);
                    }
                }
                catch
                {
                }
            }
            // The port can be edited only while the server is off, since a running server keeps
            // the port it was started with.
            this.tbnnnPort.Enabled = !this.ceLocalWebSet.Checked;
        }

        /// <summary>
        /// 停止web服务
        /// </summary>
        private void StopWebService()
        {
            // Kills only the process this form started through the shared Process object.
            try
            {
                // Kill throws when the process was never started or has already exited; that case
                // is ignored.
                process.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 启动web服务
        /// </summary>
        private void StartWebService()
        {
            try
            {
                //启动远程访问服务
                string strRootPath = Application.StartupPath + @"\WebPageDeploy";
                // The server executable and the site folder are both found relative to the
                // application's startup folder.
                process.StartInfo.FileName = Application.StartupPath + @"\DevServer\WebDev.WebServer40.EXE";
                // For port 8080: /port:8080 /path:"<startup folder>\WebPageDeploy" /vpath:"/". The
                // quotes keep a path with spaces as one argument.
                process.StartInfo.Arguments = "/port:" + this.IntPort.ToString() + @" /path:""" + strRootPath + @""" /vpath:""/" + @"""";
                // If the start throws, the error text is shown, but the checkbox stays checked and
                // the registry still records the service as enabled.
                process.Start();
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message);
            }
        }

        /// <summary>
        /// 获取本机活动的局域网无线ip地址
        /// </summary>
        private string getMachineIpAddr()
        {
            // Stays empty when no interface qualifies, which the callers treat as "no address".
            string strIpAddress = "";
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only a wireless interface that is up and has received more than 5 * 1024 = 5120
                // bytes qualifies.
                if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 &&
                    networkInterface.OperationalStatus == OperationalStatus.Up &&
                    networkInterface.GetIPv4Statistics().BytesReceived > 5 * 1024)
                {
                    // Only the addresses bound to this qualifying interface are searched.
                    System.Net.NetworkInformation.IPInterfaceProperties ip = networkInterface.GetIPProperties();
                    if (ip.UnicastAddresses.Count > 0)
                    {
                        for (int i = 0; i < ip.UnicastAddresses.Count; i++)
                        {
                            // The first IPv4 address is used; IPv6 addresses are skipped.
                            if (ip.UnicastAddresses[i].Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                strIpAddress = ip.UnicastAddresses[i].Address.ToString();
                                // Fills NetDesc with the connected profile name before the hint
                                // text is built.
                                GetConnectedWifiName();
                                break;
                            }
                        }
                    }
                    // Scanning stops at the first qualifying interface that has an IPv4 address;
                    // one that qualifies but has only IPv6 addresses lets the search go on.
                    if (string.IsNullOrEmpty(strIpAddress) == false)
                    {
                        break;
                    }
                }
                else
                {
                    // Written for every interface that does not qualify; when an address is found,
                    // getWebSettingShowHintQrCode replaces this text.
                    this.tbWebHint.Text = "请使用当前计算机连接无线路由器，可开通此功能。\r\n\r\n";
                }
            }
            return strIpAddress;
        }

        private void sbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Finds the profile name of the current wireless connection by matching it against the
        /// available network list; the result goes into NetDesc, not into a return value.
        /// </summary>
        private void GetConnectedWifiName()
        {
            // Any failure from the wireless API leaves NetDesc as it was.
            try
            {
                NativeWifi.WlanClient wlanClient = new NativeWifi.WlanClient();

                foreach (NativeWifi.WlanClient.WlanInterface wlanInterface in wlanClient.Interfaces)
                {
                    if (wlanInterface.InterfaceState == NativeWifi.Wlan.WlanInterfaceState.Connected &&
                        wlanInterface.CurrentConnection.isState == NativeWifi.Wlan.WlanInterfaceState.Connected)
                    {
                        // A network counts only when its profile name equals the current
                        // connection's and both flags are set; the first match ends the search.
                        foreach (var network in wlanInterface.GetAvailableNetworkList(0))
                        {
                            // The flags must include Connected and HasProfile; others may be set too.
                            if (network.profileName == wlanInterface.CurrentConnection.profileName && network.flags.HasFlag(NativeWifi.Wlan.WlanAvailableNetworkFlags.Connected | NativeWifi.Wlan.WlanAvailableNetworkFlags.HasProfile))
                            {
                                this.NetDesc = wlanInterface.CurrentConnection.profileName;
                                break;
                            }
                        }
                        // Only the first connected wireless interface is examined.
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the built address through the shell, which hands a URL to the default browser.
        /// </summary>
        private void sbStartTest_Click(object sender, EventArgs e)
        {
            // strWebAddress is unset until an address has been built.
            if (string.IsNullOrEmpty(strWebAddress) == false)
            {
                // Failures from the shell here are not caught.
                System.Diagnostics.Process.Start(strWebAddress);
            }
        }

        /// <summary>
        /// Restores the saved state once the window is on screen; OpenSubKey returns null on first
        /// run, and then the designer defaults stay (port 80, unchecked, flag set at the end).
        /// </summary>
        private void WebSettingForm_Shown(object sender, EventArgs e)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser;
                RegistryKey softwareKey = key.OpenSubKey(@"Software\elsalor\car-maintenance-store-manage");
                //在嵌入式web端口控件中初始化web访问端口
                if (softwareKey != null && softwareKey.GetValue("webServicePort") != null)
                {
                    int webServicePort = Convert.ToInt32(softwareKey.GetValue("webServicePort"));
                    // Setting Text raises TextChanged, but the gate flag is still false, so the
                    // value just read is not written back.
                    this.tbnnnPort.Text = webServicePort.ToString();
                }
                //初始化局域网web访问服务状态
                if (softwareKey != null && softwareKey.GetValue("WebServiceStart") != null)
                {
                    bool bWebService = Convert.ToBoolean(softwareKey.GetValue("WebServiceStart"));
                    // When the saved state is false and the box is already unchecked, no
                    // CheckedChanged event fires at all; a true value fires it, but the gate makes
                    // it skip the start branch.
                    this.ceLocalWebSet.Checked = bWebService;
                    // Set only after Checked is assigned, so the CheckedChanged handler skips
                    // starting and this block starts the server once.
                    bNormalStartService = true;
                    if (bWebService == true)
                    {
                        getWebSettingShowHintQrCode();
                        if (string.IsNullOrWhiteSpace(LocalIP) == false)
                        {
                            this.sbStartTest.Enabled = true;
                            this.StartWebService();
                        }
                    }
                }
                // Reached also when WebServiceStart is missing, so the controls are not left gated
                // for good.
                bNormalStartService = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the control's parsed Amount, not the raw text, each time the text changes after
        /// loading.
        /// </summary>
        private void tbnnnPort_TextChanged(object sender, EventArgs e)
        {
            if(this.bNormalStartService == true)
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser;
                    using (RegistryKey softwareKey = key.CreateSubKey(@"Software\elsalor\car-maintenance-store-manage"))
                    {
                        softwareKey.SetValue("webServicePort", this.tbnnnPort.Amount);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs for the Exit button, Esc and the window's close box alike.
        /// </summary>
        private void WebSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // OK stops the server and lets the window close; Cancel keeps the server running
                // and minimizes the window to the tray.
                if (System.Windows.Forms.DialogResult.OK==MessageBox.Show("确认关闭远程访问服务吗？", "提示：",System.Windows.Forms.MessageBoxButtons.OKCancel))
                {
                    // Exceptions from the dialog are shown to the user instead of escaping the
                    // closing event.
                    StopWebService();
                }
                else
                {
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ed) {
                MessageBox.Show(ed.Message);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus.
        /// </summary>
        private void WebSettingForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 does nothing until an address has been built and the test button enabled.
                if (this.sbStartTest.Enabled)
                {
                    this.sbStartTest_Click(sender, e);
                }
            }
            else if(e.KeyCode == Keys.Escape)
            {
                // Esc goes through Close, so the confirmation in FormClosing still applies.
                this.sbExit_Click(sender, e);
            }
        }

        /// <summary>
        /// Only minimizing is handled; restoring goes through the tray click or the Activated
        /// handler.
        /// </summary>
        private void WebSettingForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Hides to the tray; clicking the tray icon or activating the window brings the
                // taskbar entry back.
                this.ShowInTaskbar = false;
                this.notifyIcon1.Visible = true;
            }
        }

        /// <summary>
        /// A click on the tray icon only restores a minimized window; at other sizes it does
        /// nothing.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.ShowInTaskbar = true;
                this.notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// Each activation hides the tray icon and puts the taskbar entry back.
        /// </summary>
        private void WebSettingForm_Activated(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
            this.notifyIcon1.Visible = false;
        }

        /// <summary>
        /// notifyIcon1 belongs to components, so disposing components also removes the tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events; the port box starts at "80" and the test
        /// button starts disabled until Shown or the checkbox provide an address.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSettingForm));
            this.sbStartTest = new System.Windows.Forms.Button();
            this.ceLocalWebSet = new System.Windows.Forms.CheckBox();
            this.pbQrCode = new System.Windows.Forms.PictureBox();
            this.tbWebHint = new System.Windows.Forms.TextBox();
            this.sbExit = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label1 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tbnnnPort = new CommonControls.TextBoxNonNegativeNumber();
            ((System.ComponentModel.ISupportInitialize)(this.pbQrCode)).BeginInit();
            this.SuspendLayout();
            // 
            // sbStartTest
            // 
            this.sbStartTest.Enabled = false;
            this.sbStartTest.Location = new System.Drawing.Point(349, 16);
            this.sbStartTest.Name = "sbStartTest";
            this.sbStartTest.Size = new System.Drawing.Size(113, 24);
            this.sbStartTest.TabIndex = 0;
            this.sbStartTest.Text = "测试网络连接(F5)";
            this.sbStartTest.Click += new System.EventHandler(this.sbStartTest_Click);
            // 
            // ceLocalWebSet
            // 
            this.ceLocalWebSet.Location = new System.Drawing.Point(24, 20);
            this.ceLocalWebSet.Name = "ceLocalWebSet";
            this.ceLocalWebSet.Size = new System.Drawing.Size(236, 19);
            this.ceLocalWebSet.TabIndex = 1;
            this.ceLocalWebSet.Text = "启用远程web访问功能，web访问端口：";
            this.ceLocalWebSet.CheckedChanged += new System.EventHandler(this.ceLocalWebSet_CheckedChanged);
            // 
            // pbQrCode
            // 
            this.pbQrCode.Location = new System.Drawing.Point(24, 56);
            this.pbQrCode.Name = "pbQrCode";
            this.pbQrCode.Size = new System.Drawing.Size(103, 103);
            this.pbQrCode.TabIndex = 3;
            this.pbQrCode.TabStop = false;
            // 
            // tbWebHint
            // 
            this.tbWebHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWebHint.Location = new System.Drawing.Point(144, 56);
            this.tbWebHint.Multiline = true;
            this.tbWebHint.Name = "tbWebHint";
            this.tbWebHint.ReadOnly = true;
            this.tbWebHint.Size = new System.Drawing.Size(304, 103);
            this.tbWebHint.TabIndex = 4;
            // 
            // sbExit
            // 
            this.sbExit.Location = new System.Drawing.Point(153, 195);
            this.sbExit.Name = "sbExit";
            this.sbExit.Size = new System.Drawing.Size(171, 33);
            this.sbExit.TabIndex = 6;
            this.sbExit.Text = "关闭远程访问服务(ESC)";
            this.sbExit.Click += new System.EventHandler(this.sbExit_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(474, 181);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(22, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "不启用可修改web访问端口";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // tbnnnPort
            // 
            this.tbnnnPort.AmountCheckForced = false;
            this.tbnnnPort.CheckPattern = true;
            this.tbnnnPort.DefaultValue = 0;
            this.tbnnnPort.Location = new System.Drawing.Point(266, 19);
            this.tbnnnPort.MaxAmount = 0;
            this.tbnnnPort.Name = "tbnnnPort";
            this.tbnnnPort.Size = new System.Drawing.Size(77, 21);
            this.tbnnnPort.TabIndex = 2;
            this.tbnnnPort.Text = "80";
            this.tbnnnPort.TextChanged += new System.EventHandler(this.tbnnnPort_TextChanged);
            // 
            // WebSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 243);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sbExit);
            this.Controls.Add(this.tbWebHint);
            this.Controls.Add(this.pbQrCode);
            this.Controls.Add(this.tbnnnPort);
            this.Controls.Add(this.ceLocalWebSet);
            this.Controls.Add(this.sbStartTest);
            this.Controls.Add(this.splitter1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WebSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "亿尔德汽车服务行业管理系统--局域网络访问设置";
            this.Activated += new System.EventHandler(this.WebSettingForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebSettingForm_FormClosing);
            this.Load += new System.EventHandler(this.WebSettingForm_Load);
            this.Shown += new System.EventHandler(this.WebSettingForm_Shown);
            this.SizeChanged += new System.EventHandler(this.WebSettingForm_SizeChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WebSettingForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbQrCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
