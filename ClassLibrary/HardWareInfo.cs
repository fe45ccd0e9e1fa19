/*
 * Collects hardware and system details through WMI queries and keeps them in a single instance
 * created on first use. The constructor runs every query once, in order, so later calls to
 * Instance return cached values and do not notice hardware changes. The CPU, MAC, board and disk
 * values are joined into one identifier with spaces and colons removed. Every query catches its
 * own errors and returns an empty string, so a failing query just shortens the identifier instead
 * of stopping construction.
 */
using System;
using System.Management;

namespace ClassLibrary
{
    //通过WMI(Windows Management Instrumentation )获取硬件信息
    public class HardWareInfo
    {
        /// <summary>
        /// Holds the one instance. Instance creates it lazily, and the protected constructor keeps
        /// other code from making more.
        /// </summary>
        private static HardWareInfo _instance;
        public string _CpuID;//CPU序列号
        public string _DiskID;//硬盘ID
        public string _MainBoardId;//主板序列号
        public string _HardWareInfoId;//硬件信息ID
        public string _MacAddress;//网卡Mac
        public string IpAddress;
        public string LoginUserName;
        public string ComputerName;
        public string SystemType;
        public string TotalPhysicalMemory;

        public string HardWareInfoId
        {
            get { return this._HardWareInfoId; }
        }
        public string DiskID
        {
            get { return this._DiskID; }
        }

        /// <summary>
        /// The first call pays for all the WMI queries in the constructor, and every later call
        /// returns the same object.
        /// </summary>
        public static HardWareInfo Instance()
        {
            if (_instance == null)
            {
                _instance = new HardWareInfo();
            }
            return _instance;
        }

        protected HardWareInfo()
        {
            _CpuID = GetCpuID();
            _DiskID = GetDiskID();
            _MainBoardId = GetBaseBoardID();
            _MacAddress = GetMacAddress();
            // The four identifier parts must be read before this line. Their order of CPU, MAC,
            // board and disk fixes the identifier text, so reordering them changes the ID produced
            // for the same machine.
            _HardWareInfoId = formatHardIdString(_CpuID.Trim() + _MacAddress.Trim() + _MainBoardId.Trim() + _DiskID.Trim());
            _HardWareInfoId = _HardWareInfoId.Trim();
            IpAddress = GetIPAddress();
            LoginUserName = GetUserName();
            SystemType = GetSystemType();
            TotalPhysicalMemory = GetTotalPhysicalMemory();
            ComputerName = GetComputerName();
        }


        private string formatHardIdString(string hardInfo)
        {
            string HardwareInfoId = "";
            try
            {

                // Removing spaces and colons turns separated values, such as the colon-delimited
                // MAC text, into one continuous string.
                HardwareInfoId = hardInfo.Replace(" ", "");
                HardwareInfoId = HardwareInfoId.Replace(":", "");
            }
            catch (Exception)
            {
            }
            return HardwareInfoId;
        }


        /// <summary>
        /// Keeps only printable ASCII characters, codes 32 through 126. For example, a tab (9) or
        /// any character above 126 is dropped, while a space (32) stays until formatHardIdString
        /// removes it. A null argument throws, and the calling query's catch turns that into an
        /// empty string.
        /// </summary>
        private string eraseIllegalCharacters(string sExt)
        {
            string str = "";
            for (int i = 0; i < sExt.Length; i++)
            {
                char ch = sExt[i];
                int ical = Convert.ToInt32(ch);
                if (ical >= 32 && ical <= 126)
                {
                    str = str + ch;
                }
            }
            return str;
        }

        //获取CPU
        private string GetCpuID()
        {
            try
            {
                string cpuInfo = "";
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each iteration overwrites cpuInfo, so on a machine with several processors
                    // the last one's ProcessorId is kept.
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
                return eraseIllegalCharacters(cpuInfo);
            }
            catch
            {
                return "";
            }
        }

        //获取网卡Mac
        private string GetMacAddress()
        {
            try
            {
                string macAddress = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Takes the first adapter that has IP enabled and skips all the others.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        macAddress = mo["MacAddress"].ToString();
                        break;
                    }
                }
                return eraseIllegalCharacters(macAddress);
            }
            catch
            {
                return "";
            }
        }

        //获取Ip Address
        private string GetIPAddress()
        {
            try
            {
                string IpAddress = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        // Takes element 0 of the first IP-enabled adapter's IpAddress array. A
                        // null array throws here and yields an empty string.
                        IpAddress = ((System.Array)(mo.Properties["IpAddress"].Value)).GetValue(0).ToString();
                        break;
                    }
                }
                return IpAddress;
            }
            catch
            {
                return "";
            }
        }

        //获取硬盘ID  
        private string GetDiskID()
        {
            try
            {
                ManagementClass managerHard = new ManagementClass("Win32_PhysicalMedia");
                ManagementObjectCollection managerHardCollection = managerHard.GetInstances();
                string sSerialNumber = null;

                // Only the first physical medium is read. With no media, sSerialNumber stays null
                // and the empty-string fallback applies.
                foreach (ManagementObject mo in managerHardCollection)
                {
                    sSerialNumber = mo.Properties["SerialNumber"].Value.ToString();
                    break;
                }
                return eraseIllegalCharacters(sSerialNumber);
            }
            catch
            {
                return "";
            }
        }
        //获取主板序列号
        private string GetBaseBoardID()
        {
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_baseboard");
                string boardSerialNumber = string.Empty;
                string boardManufacturer = string.Empty;
                string boardProduct = string.Empty;
                foreach (ManagementObject mo in mos.Get())
                {
                    boardSerialNumber = mo["SerialNumber"].ToString();
                    boardManufacturer = mo["Manufacturer"].ToString();
                    boardProduct = mo["Product"].ToString();

                }
                // The board ID is the serial number followed by the product string, each filtered
                // to printable ASCII.
                return eraseIllegalCharacters(boardSerialNumber) + eraseIllegalCharacters(boardProduct);
            }
            catch
            {
                return "";
            }
        }

        //用户名
        private string GetUserName()
        {
            try
            {
                string userName = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Keeps the value from the last Win32_ComputerSystem instance. A null UserName
                    // throws on ToString, and the method returns an empty string.
                    userName = mo["UserName"].ToString();
                }
                return userName;
            }
            catch
            {
                return "";
            }
        }

        //系统类型
        private string GetSystemType()
        {
            try
            {
                string systemType = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    systemType = mo["SystemType"].ToString();
                }
                return systemType;
            }
            catch
            {
                return "";
            }
        }

        //物理内存
        private string GetTotalPhysicalMemory()
        {
            try
            {
                string totalPhysicalMemory = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // The memory total is returned as WMI's own text, with no unit conversion.
                    totalPhysicalMemory = mo["TotalPhysicalMemory"].ToString();
                }
                return totalPhysicalMemory;
            }
            catch
            {
                return "";
            }
        }

        //计算机名
        private string GetComputerName()
        {
            try
            {
                // Reads the ComputerName environment variable. If the variable is missing, this
                // returns null rather than an empty string.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return "";
            }
        }
    }
}
