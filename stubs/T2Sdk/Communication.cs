// Stand-in for the communication SDK's helpers (namespace Hundsun.Framework.Communication):
// outside code that can't be had. Written from the calls in T2ConfigForm.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Hundsun.Framework.Communication
{
    /// <summary>
    /// 通讯配置
    /// </summary>
    public class T2Configuration
    {
        public string Server { get; set; } = "";
        public int MultiServers { get; set; }
        public int AutoReconnect { get; set; }
        public uint AutoReconnectInterval { get; set; } = 2000;
        public uint AutoReconnectTimeout { get; set; } = 3000;
        public string LicenseDir { get; set; } = "license";
        public string LicenseFile { get; set; } = "";
        public string UpdateServer { get; set; } = "";
        public string ProxyType { get; set; } = "";
        public string ProxyServer { get; set; } = "";
        public int ProxyPort { get; set; }
        public string ProxyUsername { get; set; } = "";
        public string ProxyPassword { get; set; } = "";
        public int Lang { get; set; }
        public string SafeLevel { get; set; } = "";
        public string ClientId { get; set; } = "";
        public string CommPwd { get; set; } = "";
        public string CertFile { get; set; } = "";
        public string CertPwd { get; set; } = "";
    }

    public enum HSLogLevel
    {
        INFO,
        WARNING,
        ERROR
    }

    /// <summary>
    /// 通讯日志，写入程序目录下的t2sdk.log
    /// </summary>
    public class HSLog
    {
        private static readonly HSLog logT2 = new HSLog();

        public static HSLog LogT2
        {
            get { return logT2; }
        }

        public void WriteLog(HSLogLevel level, string text)
        {
            lock (this)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "t2sdk.log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, level, text, Environment.NewLine));
            }
        }
    }

    /// <summary>
    /// 读取XML文件
    /// </summary>
    public class HSXmlReader
    {
        public XmlDocument Document { get; } = new XmlDocument();

        public void Load(string file)
        {
            Document.Load(file);
        }

        public XmlNodeList GetXmlNodeList(string xpath)
        {
            return Document.SelectNodes(xpath);
        }

        public string GetInnerText(string xpath)
        {
            XmlNode node = Document.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }
    }

    /// <summary>
    /// 写XML文件。写入位置为当前节点：AddSubXmlNode新增子节点，AddSibXmlNode在当前节点后新增兄弟节点，
    /// 二者都移到新节点；MoveToNode移到xpath的第i个匹配节点。
    /// </summary>
    public class HSXmlWriter : HSXmlReader
    {
        private XmlNode current;

        public void AddXmlDeclaration(string version, string encoding)
        {
            Document.AppendChild(Document.CreateXmlDeclaration(version, encoding, null));
        }

        public void AddXmlRootNode(string name)
        {
            current = Document.AppendChild(Document.CreateElement(name));
        }

        public void AddXmlAtrribute(string name, string value)
        {
            ((XmlElement)current).SetAttribute(name, value);
        }

        public void AddSubXmlNode(string name, string text = null)
        {
            current = current.AppendChild(NewNode(name, text));
        }

        public void AddSibXmlNode(string name, string text = null)
        {
            current = current.ParentNode.InsertAfter(NewNode(name, text), current);
        }

        public void MoveToNode(string xpath, int index)
        {
            current = Document.SelectNodes(xpath)[index];
        }

        public void RemoveChild(string xpath, int index)
        {
            XmlNode node = Document.SelectNodes(xpath)[index];
            node.ParentNode.RemoveChild(node);
        }

        public void UpdateInnertext(string xpath, string text)
        {
            SetText((XmlElement)Document.SelectSingleNode(xpath), text);
        }

        public void Save(string file)
        {
            Document.Save(file);
        }

        private XmlElement NewNode(string name, string text)
        {
            XmlElement node = Document.CreateElement(name);
            SetText(node, text);
            return node;
        }

        // An empty text is saved as an empty element, so it reads back as "".
        private static void SetText(XmlElement node, string text)
        {
            if (string.IsNullOrEmpty(text))
                node.IsEmpty = true;
            else
                node.InnerText = text;
        }
    }

    /// <summary>
    /// DES加密，结果为Base64
    /// </summary>
    public static class DESCryptoService
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("BrvTraT2");

        public static string Encode(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(Key, Key))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
