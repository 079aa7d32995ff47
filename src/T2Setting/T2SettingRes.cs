/*
 * Constant prompt texts for the communication settings window: dialog captions, server and proxy
 * address errors, connection test results, licence file overwrite and delete confirmations, and
 * market-data server prompts.
 */
namespace BraveTra.Mgr.T2Setting
{
    /// <summary>
    /// 通讯设置窗口的提示文字
    /// </summary>
    public static class T2SettingRes
    {
        public const string Error = "错误";
        public const string Warning = "警告";
        public const string Prompt = "提示";
        public const string mbTextServerError = "服务器地址或端口有误!";
        public const string mbTextProxyServerError = "代理服务器地址或端口有误!";
        public const string t2CfgFormTestConnectError = "连接服务器失败!";
        public const string t2CfgFormTestConnectSuccess = "连接服务器成功!";
        public const string t2TargetFileIsExist = "许可证目录中已有同名文件，是否覆盖?";
        /// <summary>
        /// {0} is a composite-format placeholder for the licence file name.
        /// </summary>
        public const string t2DeleteLicenseFile = "确定删除许可证文件{0}吗?";
        public const string h5PleaseSelectOneItem = "请选择一项!";
        public const string h5DeleteServerPrompt = "确定删除行情服务器{0}吗?";
    }
}
