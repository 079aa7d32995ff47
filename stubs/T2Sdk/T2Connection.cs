// Stand-in for the communication SDK's connection classes (namespace hundsun.t2sdk): outside code
// that can't be had. The real SDK admits a connection only with a valid vendor licence; this
// stand-in has none to check against, so Connect always refuses with a licence error.
using System;
using System.Collections.Generic;

namespace hundsun.t2sdk
{
    /// <summary>
    /// 连接配置：按节和键保存的配置项
    /// </summary>
    public class CT2Configinterface : IDisposable
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void SetString(string section, string key, string value)
        {
            values[section + "." + key] = value;
        }

        public void SetInt(string section, string key, int value)
        {
            SetString(section, key, value.ToString());
        }

        public string GetString(string section, string key)
        {
            string value;
            return values.TryGetValue(section + "." + key, out value) ? value : "";
        }

        public void Dispose()
        {
            values.Clear();
        }
    }

    public class CT2Connection : IDisposable
    {
        private const int LicenseError = -1;
        private readonly CT2Configinterface config;

        public CT2Connection(CT2Configinterface config)
        {
            this.config = config;
        }

        public int Create(object callback)
        {
            return 0;
        }

        /// <summary>
        /// 许可证校验不通过，始终拒绝连接
        /// </summary>
        public int Connect(uint timeout)
        {
            return LicenseError;
        }

        public string GetErrorMsg(int errorNo)
        {
            if (errorNo == LicenseError)
                return string.Format("许可证校验失败，拒绝连接服务器{0}(许可证文件:{1})",
                    config.GetString("t2sdk", "servers"), config.GetString("t2sdk", "license_file"));
            return "未知错误:" + errorNo;
        }

        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }
    }
}
