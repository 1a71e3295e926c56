namespace MySmsSdk
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The P/Invoke wrapper of the native SMS SDK library that every handler of the main window
    /// calls; strings go to the library as ANSI text.
    /// </summary>
    public class include
    {
        // Mono loads this name as libSmsSdk.so from beside the program or from LD_LIBRARY_PATH.
        private const string SmsSdk = "SmsSdk.dll";

        /// <summary>
        /// One item of a Sms_SendEx batch; the library writes the message's ID into lSmsID.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SmsSend
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szMobile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string szMsg;
            public int lSmsID;
        }

        /// <summary>
        /// One item of a Sms_SendEx2 batch, laid out as SmsSend.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SmsSend2
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szMobile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string szMsg;
            public int lSmsID;
        }

        /// <summary>
        /// One item of a Sms_SendEx3 batch, laid out as SmsSend.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SmsSend3
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szMobile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string szMsg;
            public int lSmsID;
        }

        /// <summary>
        /// With 1, connections made after this call send through the gateway; with 0, directly.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern void Sms_UseGateway(int flag);

        /// <summary>
        /// Logs in: 0 on success, -1 no server, -2 time-out, -3 wrong account, -4 logged in elsewhere.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_Connect(string pServer, int lCorpID, string pLoginName, string pPasswd, int lTimerOut, IntPtr lHandle);

        [DllImport(SmsSdk)]
        public static extern void Sms_DisConnect();

        /// <summary>
        /// The number of SMS the account can still send.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_KYSms();

        /// <summary>
        /// The send calls return the number of SMS sent, or -1 not connected, -2 time-out,
        /// -3 balance too small, -4 a keyword in the text, -5 a blacklisted mobile.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_Send(string pMobile, string pMsg, out int lSmsID);

        [DllImport(SmsSdk)]
        public static extern int Sms_Send2(string pSendExNum, string pMobile, string pMsg, out int lSmsID);

        [DllImport(SmsSdk)]
        public static extern int Sms_Send3(string pSendExNum, string pMobile, string pMsg, string pTimer, out int lSmsID);

        /// <summary>
        /// The batch calls take a block of lCount items laid end to end, as SmsSend (SmsSend2,
        /// SmsSend3) lays them out.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_SendEx(IntPtr ptr, int lCount, int lUdhAndMsgFlag);

        [DllImport(SmsSdk)]
        public static extern int Sms_SendEx2(IntPtr ptr, int lCount, int lUdhAndMsgFlag);

        [DllImport(SmsSdk)]
        public static extern int Sms_SendEx3(IntPtr ptr, int lCount, int lUdhAndMsgFlag);

        /// <summary>
        /// The status of a message: non-negative, or -1 not connected, -2 time-out, -3 not found.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_Status(int lSmsID);

        /// <summary>
        /// 0 on success, or -1 not connected, -2 time-out, -3 wrong old password.
        /// </summary>
        [DllImport(SmsSdk)]
        public static extern int Sms_ChangePasswd(string pOldPasswd, string pNewPasswd);

        /// <summary>
        /// The handle of the top-level window with this title, or IntPtr.Zero when there is none.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
    }
}
