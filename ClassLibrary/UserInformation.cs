/*
 * Holds the account and licensing state of one user as plain properties: identity and contact
 * details, login and message counters, dates, the stored hardware string and status flags. No
 * property checks or derives anything, so every value, including the flags, is exactly what the
 * caller last assigned.
 */
using System;

namespace ClassLibrary
{
    public class UserInformation
    {
        /// <summary>
        /// An unset UserId or SoftId reads as Guid.Empty.
        /// </summary>
        private Guid _UserId;

        public Guid UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private Guid _SoftId;
        public Guid SoftId
        {
            get { return _SoftId; }
            set { _SoftId = value; }
        }

        private string _UserName;

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private string _CertificateNum;

        public string CertificateNum
        {
            get { return _CertificateNum; }
            set { _CertificateNum = value; }
        }
        private string _Password;

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        /// <summary>
        /// LoginedTimes and LoginTimesLeft are independent. Setting one does not update the other,
        /// and either may be set negative.
        /// </summary>
        private int _LoginedTimes;

        public int LoginedTimes
        {
            get { return _LoginedTimes; }
            set { _LoginedTimes = value; }
        }

        private int _LoginTimesLeft;

        public int LoginTimesLeft
        {
            get { return _LoginTimesLeft; }
            set { _LoginTimesLeft = value; }
        }

        /// <summary>
        /// The SMS counters follow the same rule as the login counters: they are two separate
        /// values that callers must keep consistent.
        /// </summary>
        private int _SmsSendedCount;

        public int SmsSendedCount
        {
            get { return _SmsSendedCount; }
            set { _SmsSendedCount = value; }
        }

        private int _SmsSendCountLeft;

        public int SmsSendCountLeft
        {
            get { return _SmsSendCountLeft; }
            set { _SmsSendCountLeft = value; }
        }

        /// <summary>
        /// Unassigned dates read as DateTime.MinValue, the default for DateTime.
        /// </summary>
        private DateTime _CreateDate;

        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        private DateTime _LoginedDate;

        public DateTime LoginedDate
        {
            get { return _LoginedDate; }
            set { _LoginedDate = value; }
        }


        private DateTime _ExpireDate;

        public DateTime ExpireDate
        {
            get { return _ExpireDate; }
            set { _ExpireDate = value; }
        }

        /// <summary>
        /// Stored as a plain int, so values other than the two documented ones are accepted.
        /// </summary>
        private int _UserType;

        /// <summary>
        /// 1试用用户,2收费用户
        /// </summary>
        public int UserType
        {
            get { return _UserType; }
            set { _UserType = value; }
        }
        /// <summary>
        /// Kept as a single string, and nothing here compares it with the current machine.
        /// </summary>
        private string _HardwareInfo;

        public string HardwareInfo
        {
            get { return _HardwareInfo; }
            set { _HardwareInfo = value; }
        }

        /// <summary>
        /// Any int is accepted, including 0 or negative values.
        /// </summary>
        private int _MachineCountLimit;

        public int MachineCountLimit
        {
            get { return _MachineCountLimit; }
            set { _MachineCountLimit = value; }
        }

        private string _MobilePhone;

        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }

        private string _QQCode;

        public string QQCode
        {
            get { return _QQCode; }
            set { _QQCode = value; }
        }

        private string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        /// <summary>
        /// Defaults to false, as do the other flags.
        /// </summary>
        private bool _IsBuyForever;
        public bool IsBuyForever
        {
            get { return _IsBuyForever; }
            set { _IsBuyForever = value; }
        }


        private bool _IsAccountLocked;
        public bool IsAccountLocked
        {
            get { return _IsAccountLocked; }
            set { _IsAccountLocked = value; }
        }

        /// <summary>
        /// IsExpired is not computed from ExpireDate, so a caller must set it.
        /// </summary>
        private bool _IsExpired;
        public bool IsExpired
        {
            get { return _IsExpired; }
            set { _IsExpired = value; }
        }

        /// <summary>
        /// This flag is stored independently of MachineCountLimit, and nothing here counts
        /// machines.
        /// </summary>
        private bool _LoginComputerCountReachLimit;
        public bool LoginComputerCountReachLimit
        {
            get { return _LoginComputerCountReachLimit; }
            set { _LoginComputerCountReachLimit = value; }
        }

        /// <summary>
        /// 登录失败时，是否为试用用户中途意外修改硬件信息
        /// </summary>
        private bool _HardWareInconsistenceForTry;
        /// <summary>
        /// Exposes the field documented above; like the other flags, it is only ever set from
        /// outside the class.
        /// </summary>
        public bool HardWareInconsistenceForTry
        {
            get { return _HardWareInconsistenceForTry; }
            set { _HardWareInconsistenceForTry = value; }
        }

    }
}
