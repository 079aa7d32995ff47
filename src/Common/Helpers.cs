/*
 * Small helpers: JSON conversion through Json.NET, the local machine's IPv4 address and name, and
 * the path of a task library.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace BraveTra.Common
{
    public static class JsonConvertHelper
    {
        /// <summary>
        /// 对象转为JSON字符串
        /// </summary>
        public static string ToJsonString(this object obj)
        {
            // An extension on object, so any value, including a null reference, can call
            // ToJsonString.
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// JSON字符串转为对象
        /// </summary>
        public static T JsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public static class Utility
    {
        /// <summary>
        /// 本机IP地址
        /// </summary>
        public static string ComputerIpAddress
        {
            get
            {
                // Takes the first IPv4 address in the order DNS returns them; IPv6 addresses are
                // skipped, and with none left the result is "".
                IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(p => p.AddressFamily == AddressFamily.InterNetwork);
                return ip == null ? "" : ip.ToString();
            }
        }

        /// <summary>
        /// 本机名称
        /// </summary>
        public static string ComputerName
        {
            get { return Environment.MachineName; }
        }
    }

    public static class ConfigConst
    {
        /// <summary>
        /// 任务库所在目录：程序目录下的task
        /// </summary>
        public static string GetTaskDll(string dllName)
        {
            // Builds the path under the program's base directory, e.g. "DemoTask.dll" becomes base
            // directory, then task, then DemoTask.dll.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "task", dllName);
        }
    }
}
