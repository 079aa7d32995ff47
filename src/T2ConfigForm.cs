/*
 * Lets the user edit a T2 connection configuration object and keeps a hidden XML record file,
 * crl.xml in the startup folder, of recent servers and last-used values; it also edits market
 * entries in h5sdk.xml. The constructor fills the controls from the configuration and the record
 * file and lists the license files. On OK, CheckControlValue validates, AddServer puts the current
 * address at the head of the server list, and SettingChanged compares the controls with the
 * configuration. Only when something differs does SaveSettings write the controls into the
 * configuration and SaveConfigToFile rewrite the record. The H5 buttons load, change and save
 * h5sdk.xml at once, not on OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hundsun.Framework.Communication;
using BraveTra.Mgr.T2Setting;
using hundsun.t2sdk;
using System.Text.RegularExpressions;
using System.Xml;

namespace BraveTra.Mgr
{
    public partial class T2ConfigForm : Form
    {
        #region Fields

        /// <summary>
        /// The configuration being edited. SaveSettings writes the accepted control values into the
        /// object this field refers to, and SettingChanged and ServerIsAvailable read from it.
        /// </summary>
        private Hundsun.Framework.Communication.T2Configuration t2Config;
        /// <summary>
        /// Cap on the entries in cboSvrlist, used when reading the record file, when inserting the
        /// configured server and in AddServer. The constructor fills the list with the value 10,
        /// because the ServerListCount setter can only run after construction.
        /// </summary>
        private int serverListCount = 10;

        /// <summary>
        /// Base folder for the record file path that the constructor builds.
        /// </summary>
        private string currentDirectory = Application.StartupPath;
        /// <summary>
        /// 证书文件
        /// </summary>
        private string licenseDir = "license";

        /// <summary>
        /// The constructor replaces this with the startup folder plus t2Config.LicenseDir plus a
        /// backslash. For example, a LicenseDir of "license" gives "&lt;startup&gt;\license\".
        /// License files are copied into this folder and deleted from it by name.
        /// </summary>
        private string licenseFullDir = Application.StartupPath + @"/license/";
        /// <summary>
        /// Set to OK only when btnOK_Click found a change and saved it, and set to Cancel by
        /// btnCancel_Click. Pressing OK with nothing changed closes the form with DialogResult OK
        /// but leaves this at None.
        /// </summary>
        public DialogResult cfgResult = DialogResult.None;
        /// <summary>
        /// Path of the record file. ConfigRecordFile exposes this same field, so both names always
        /// refer to the same file.
        /// </summary>
        private string cfgRecordFile = null;
        /// <summary>
        /// Set when an address is added to or removed from cboSvrlist. SettingChanged then reports
        /// a change without comparing anything else.
        /// </summary>
        private bool serverChanged = false;
        /// <summary>
        /// Set only when an added license file overwrote an existing file of the same name.
        /// SettingChanged then reports a change even though the selected name is unchanged.
        /// </summary>
        private bool licenseChanged = false;
        /// <summary>
        /// Set by btnOK_Click when changed settings were written back, for the caller to read after
        /// the dialog closes.
        /// </summary>
        public bool IsT2Update = false;//刀片交易面板是否刷新
        /// <summary>
        /// Market nodes from h5sdk.xml. tabT2Config_SelectedIndexChanged loads them only while this
        /// is null, whereas GetH5ListByMarket reloads them on every call.
        /// </summary>
        private XmlNodeList nodes = null; // 行情列表的节点集合
        /// <summary>
        /// Set whenever an H5 button has saved h5sdk.xml.
        /// </summary>
        public bool IsH5Update = false; // 行情设置发生变化
        /// <summary>
        /// The list item most recently made default by btnDefault_Click.
        /// </summary>
        private ListViewItem defaultItem = null;

        #endregion

        #region Properties

        /// <summary>
        /// Changing this after construction affects only later reads and AddServer calls. Entries
        /// already in cboSvrlist are not trimmed.
        /// </summary>
        public int ServerListCount
        {
            get { return serverListCount; }
            set { serverListCount = value; }
        }

        /// <summary>
        /// Setting this redirects later reads and writes of the record file, because cfgRecordFile
        /// is its backing field.
        /// </summary>
        public string ConfigRecordFile
        {
            get { return cfgRecordFile; }
            set { cfgRecordFile = value; }
        }

        /// <summary>
        /// The same object as the t2Config field. SaveSettings receives it through this property,
        /// and so does the fallback rebuild in SaveConfigToFile.
        /// </summary>
        public Hundsun.Framework.Communication.T2Configuration T2Config
        {
            get { return t2Config; }
            set { t2Config = value; }
        }
        #endregion
        #region Construction

        /// <summary>
        /// The handlers are attached after InitializeComponent and before ReadConfigFromFile, so
        /// filling the text boxes already colors invalid values red. The configuration arrives by
        /// ref, but only its reference is stored, and later edits go to that object.
        /// </summary>
        public T2ConfigForm(ref Hundsun.Framework.Communication.T2Configuration t2config)
        {
            InitializeComponent();
            // Any exception in the steps below is swallowed and skips the steps after it. For
            // example, a missing license folder makes Directory.GetFiles throw, so the H5 tab page
            // stays in place.
            try
            {
                //初始化TextBox中Text更改的触发事件
                this.txtIP.TextChanged += new EventHandler(txtIP_TextChanged);
                this.txtPort.TextChanged += new EventHandler(txtPort_TextChanged);
                this.txtProxyIP.TextChanged += new EventHandler(txtProxyIP_TextChanged);
                this.txtProxyPort.TextChanged += new EventHandler(txtProxyPort_TextChanged);
                this.txtAutoUpdateIP.TextChanged += new EventHandler(txtAutoUpdateIP_TextChanged);
                this.txtAutoUpdatePort.TextChanged += new EventHandler(txtAutoUpdatePort_TextChanged);
                
                // Must be set before ReadConfigFromFile and ReadLicenseFiles, because both read
                // from it.
                t2Config = t2config;
                cfgRecordFile = currentDirectory + "\\crl.xml";
                 
                //为了安全性，取配置中指定的License目录或文件
                licenseDir = t2Config.LicenseDir;
                // If LicenseDir is empty, ReadLicenseFiles skips this folder and offers only the
                // configured license file.
                licenseFullDir = Application.StartupPath + @"\" + licenseDir + @"\";

                // 初始化控件
                this.cboSvrlist.DropDownStyle = ComboBoxStyle.DropDownList;
                // With the DropDownList style the user can only pick entries that are already
                // listed.
                this.cboLicenseFile.DropDownStyle = ComboBoxStyle.DropDownList;

                // 读取重器配置文件
                ReadConfigFromFile();
                // ReadConfigFromFile runs first and creates the record file if it does not exist.
                ReadLicenseFiles();
                // remove palagin page
                bool isH5 = false;
                // isH5 is a local fixed to false, so the H5 tab page is removed whenever
                // construction reaches this point.
                if (!isH5)
                {
                    tabT2Config.TabPages.Remove(tpH5);
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 获取证书文件列表
        /// </summary>
        private void ReadLicenseFiles()
        {
            // Cleared first so that a repeated call does not duplicate entries.
            this.cboLicenseFile.Items.Clear();
            if (!string.IsNullOrEmpty(licenseDir))
            {
                // Only files ending in .dat are listed, and only the name part is kept, so
                // "<startup>\license\a.dat" appears as "a.dat". The folder must exist, or GetFiles
                // throws.
                string[] fileNames = Directory.GetFiles(licenseFullDir, "*.dat");
                FileInfo info = null;
                foreach (string file in fileNames)
                {
                    info = new FileInfo(file);
                    this.cboLicenseFile.Items.Add(info.Name);
                    info = null;
                }
            }
            else // reset to T2.ini default
            {
                // In this branch the configured value is added as it stands, which may be a full
                // path, and only when that file exists.
                if (!string.IsNullOrEmpty(t2Config.LicenseFile) && File.Exists(t2Config.LicenseFile))
                  this.cboLicenseFile.Items.Add(t2Config.LicenseFile);
            }
            // Preselects the configured license. In the folder branch this matches an entry only
            // when LicenseFile is a bare file name.
            this.cboLicenseFile.Text = t2Config.LicenseFile;
        }

        /// <summary>
        /// Rebuilds the record file from a configuration. It writes one server element holding
        /// config.Server, lastIP and lastPort split from that value, the reconnection values and a
        /// proxy section. A null configuration falls back to the parameterless overload, and errors
        /// from that fallback are logged instead of thrown.
        /// </summary>
        private void CreateConfigRecordFile(Hundsun.Framework.Communication.T2Configuration config)
        {
            string errInfo = "";
            if (config == null)
            {
                try
                {
                    CreateConfigRecordFile();
                }
                catch (System.Exception ex)
                {
                    errInfo += ex.ToString();
                    HSLog.LogT2.WriteLog(HSLogLevel.ERROR, errInfo);
                }
                // Returns here so the null configuration is never dereferenced below.
                return;
            }
            //// write t2 sdk configuration info to record file
            HSXmlWriter xmlWriter = new HSXmlWriter();
            xmlWriter.AddXmlDeclaration("1.0", "GBK");
            xmlWriter.AddXmlRootNode("T2ConfigRecord");
            xmlWriter.AddXmlAtrribute("note", "金融基础件2.0通讯配置记录文件");
            //***t2sdk***
            xmlWriter.AddSubXmlNode("t2sdk");
            // Going by the paths read later, AddSubXmlNode nests a node under the current one and
            // moves into it, while AddSibXmlNode adds a node beside the current one. The result is
            // T2ConfigRecord/t2sdk/serverlist/server.
            xmlWriter.AddSubXmlNode("serverlist");
            xmlWriter.AddSubXmlNode("server", config.Server);
            // Moving back to serverlist makes lastIP and the values after it siblings of
            // serverlist, that is, children of t2sdk rather than of server.
            xmlWriter.MoveToNode("//T2ConfigRecord//t2sdk//serverlist", 0);
            string ip = string.Empty;
            string port = string.Empty;
            int index = config.Server.IndexOf(':');
            if (index > 0)
            {
                ip = config.Server.Substring(0, index);
                port = config.Server.Substring(index + 1);
            }
            xmlWriter.AddSibXmlNode("lastIP", ip);
            xmlWriter.AddSibXmlNode("lastPort", port);
            // Only the value 1 is stored as "1". Any other value, including 2, is stored as "0".
            xmlWriter.AddSibXmlNode("auto_reconnect", config.AutoReconnect == 1 ? "1" : "0");
            xmlWriter.AddSibXmlNode("auto_reconnect_interval", config.AutoReconnectInterval.ToString());
            xmlWriter.AddSibXmlNode("auto_reconnect_timeout", config.AutoReconnectTimeout.ToString());
                      
            //***代理服务器***
            xmlWriter.MoveToNode("//T2ConfigRecord//t2sdk", 0);   ////find node:t2sdk
            // Added beside t2sdk, so the proxy values live under T2ConfigRecord/proxy, which is
            // the path SaveConfigToFile updates.
            xmlWriter.AddSibXmlNode("proxy");
            xmlWriter.AddSubXmlNode("proxyType", config.ProxyType);
            xmlWriter.AddSibXmlNode("proxyIP", config.ProxyServer);
            xmlWriter.AddSibXmlNode("proxyPort", config.ProxyPort.ToString());
            xmlWriter.AddSibXmlNode("proxyUserame", config.ProxyUsername);
            // The proxy password is stored only after DESCryptoService.Encode and is never written
            // as typed.
            string proxyPassword = DESCryptoService.Encode(config.ProxyPassword);
            xmlWriter.AddSibXmlNode("proxyPassword", proxyPassword);
            //***保存到记录文件***
            try
            {
                // The old file carries the Hidden and System attributes, and Windows can refuse to
                // overwrite such a file in place, so it is deleted first. If deleting fails, the
                // error is logged and nothing new is written.
                if (File.Exists(ConfigRecordFile))
                    File.Delete(ConfigRecordFile);
            }
            catch (System.Exception ex)
            {
                errInfo += ex.ToString();
                HSLog.LogT2.WriteLog(HSLogLevel.ERROR, errInfo);
                return;
            }
            // Exceptions from Save are not caught here and reach the caller.
            xmlWriter.Save(ConfigRecordFile);
            // Hides the new file again right after writing it.
            SetFileSHAttribute();
        }

        private void CreateConfigRecordFile()
        {
            HSXmlWriter xmlWriter = new HSXmlWriter();
            xmlWriter.AddXmlDeclaration("1.0", "GBK");
            xmlWriter.AddXmlRootNode("T2ConfigRecord");
            xmlWriter.AddXmlAtrribute("note", "金融基础件2.0通讯配置记录文件");
            //***t2sdk***
            xmlWriter.AddSubXmlNode("t2sdk");
            // serverlist stays the current node, so the AddSibXmlNode calls that follow place
            // lastIP and the rest beside it under t2sdk.
            xmlWriter.AddSubXmlNode("serverlist");
            xmlWriter.AddSibXmlNode("lastIP", "127.0.0.1");
            xmlWriter.AddSibXmlNode("lastPort", @"8001");
            xmlWriter.AddSibXmlNode("auto_reconnect", @"1");
            xmlWriter.AddSibXmlNode("auto_reconnect_interval", @"5000");
            xmlWriter.AddSibXmlNode("auto_reconnect_timeout", @"3000");
            //***代理服务器***
            xmlWriter.MoveToNode("//T2ConfigRecord//t2sdk", 0);   ////find node:T2sdk
            xmlWriter.AddSibXmlNode("proxy");
            xmlWriter.AddSubXmlNode("proxyType", "");
            xmlWriter.AddSibXmlNode("proxyServer", "127.0.0.1");
            xmlWriter.AddSibXmlNode("proxyPort", @"9001");
            xmlWriter.AddSibXmlNode("proxyUserame", "guest");
            // As in the other overload, only the encoded form of the password is written.
            string proxyPassword = DESCryptoService.Encode("888888");
            xmlWriter.AddSibXmlNode("proxyPassword", proxyPassword);
  
            //***保存到记录文件***
            try
            {
                // Deleted first for the same attribute reason as in the other overload.
                if (File.Exists(ConfigRecordFile))
                    File.Delete(ConfigRecordFile);
            }
            catch (System.Exception ex)
            {
                string errInfo = ex.ToString();
                HSLog.LogT2.WriteLog(HSLogLevel.ERROR, errInfo);
                return;
            }
            xmlWriter.Save(ConfigRecordFile);
            SetFileSHAttribute();
        }

        /// <summary>
        /// 设置与服务器的链路记录文件的属性：Hidden|System
        /// 屏蔽该文件，防止修改
        /// </summary>
        private void SetFileSHAttribute()
        {
            // Replaces all attributes with exactly Hidden and System, which also clears ReadOnly
            // and Archive. The readers and writers set Normal before touching the file and call
            // this afterwards.
            File.SetAttributes(ConfigRecordFile, FileAttributes.Hidden | FileAttributes.System);
        }

        /// <summary>
        /// 初始化配置连接信息
        /// </summary>
        private void InitConfigInfos(Hundsun.Framework.Communication.T2Configuration t2config)
        {
            // Alternative loader. It takes the recent servers and the last address from the record
            // file, the override address from the t2Config field, and the reconnection and proxy
            // values from the parameter. A null parameter hands over to ReadConfigFromFile.
            if (t2config == null)
            {
                ReadConfigFromFile();
                return;
            }
            HSXmlReader reader = new HSXmlReader();
            // A missing record is rebuilt from the t2Config field. If that throws, the method
            // returns with the controls untouched.
            if (!File.Exists(cfgRecordFile))
            {
                try
                {
                    CreateConfigRecordFile(t2Config);
                }
                catch
                {
                    return;
                }
            }
            try
            {
                ////用HSXmlReader解析出t2sdk中的配置
                File.SetAttributes(ConfigRecordFile, FileAttributes.Normal);
                // If Load throws, the catch below returns and the restore on the next line is
                // skipped, which leaves the file with Normal attributes.
                reader.Load(cfgRecordFile);	     //装载配置文件
                File.SetAttributes(ConfigRecordFile, FileAttributes.Hidden | FileAttributes.System);
                // 添加服务器列表，并设置当前服务器
                cboSvrlist.Items.Clear();
                // This local list shadows the nodes field used by the H5 page.
                XmlNodeList nodes = reader.GetXmlNodeList("//T2ConfigRecord//t2sdk//serverlist//server");
                if (nodes != null)
                {
                    int count = nodes.Count;
                    // At or under the cap, every non-empty server element is shown, in file order.
                    if (count <= ServerListCount)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            // Empty elements are skipped, so the list can hold fewer entries than
                            // the cap.
                            if (node.InnerText.Length != 0)
                            {
                                cboSvrlist.Items.Add(node.InnerText);
                            }
                        }
                    }
                    else
                    {
                        XmlNode node = null;
                        for (int i = ServerListCount; i > 0; i--)
                        {
                            // Takes the last ServerListCount nodes. With 12 nodes and a cap of 10,
                            // i runs from 10 down to 1 and reads indexes 2 to 11.
                            node = nodes[count - i];
                            if (node.InnerText.Length != 0)
                            {
                                cboSvrlist.Items.Add(node.InnerText);
                            }
                        }
                    }
                }
                if (cboSvrlist.Items.Count > 0)
                {
                    // Selecting raises cboSvrlist_SelectedIndexChanged, which splits that entry
                    // into txtIP and txtPort. The next lines then overwrite both boxes with the
                    // recorded last values.
                    cboSvrlist.SelectedIndex = 0;
                }
                // 恢复上次配置
                txtIP.Text = reader.GetInnerText("//T2ConfigRecord//t2sdk//lastIP");
                txtPort.Text = reader.GetInnerText("//T2ConfigRecord//t2sdk//lastPort");
                //////在初始化T2Config的时候修改显示的服务器地址
                string server = t2Config.Server;
                if (server.Length > 0 && server.Contains(":"))
                {
                    int index = t2Config.Server.IndexOf(":");
                    string ip = t2Config.Server.Substring(0, index);
                    string port = t2Config.Server.Substring(index + 1);
                    if (IsIpv4Address(ip) && IsIpPort(port))
                    {
                        txtIP.Text = ip;
                        txtPort.Text = port;
                    }

                }
                // Shows the address as the combo text even when it is not one of the entries.
                cboSvrlist.Text = txtIP.Text + ":" + txtPort.Text;
            }
            catch (System.Exception)
            {
                // An error while reading leaves the reconnection and proxy controls at their
                // designer values.
                return;
            }

            // t2sdk
            chkAutoReconnect.Checked = t2config.AutoReconnect > 0;
            // The designer wires this handler to Click, not CheckedChanged, so setting Checked in
            // code does not run it. The direct call brings the enabled state of the two spin boxes
            // in line with the check box.
            this.chkAutoReconnect_CheckedChanged(null, null);
            try
            {
                // Assigning a value outside Minimum..Maximum throws, and the catch falls back. The
                // interval range is 2000 to 60000, so a configured 1000 ends up as 2000.
                this.nupdInterval.Value = Convert.ToDecimal(t2config.AutoReconnectInterval);
            }
            catch
            {
                this.nupdInterval.Value = 2000;
            }
            try
            {
                // The timeout range is 1000 to 10000, so a configured 15000 is replaced by 3000.
                this.nupdTimeout.Value = Convert.ToDecimal(t2config.AutoReconnectTimeout);
            }
            catch
            {
                this.nupdTimeout.Value = 3000;
            }
            // proxy
            string proxyType = t2config.ProxyType;
            // An empty type means no proxy: the first combo entry is selected and the box is
            // cleared.
            if (proxyType.Length == 0)
            {
                cboProxyType.SelectedIndex = 0;
                // Set only once here, so chkUseProxy_CheckedChanged runs only if the box actually
                // changes state.
                chkUseProxy.Checked = false;
            }
            else
            {
                // GetProxyTypeIndex maps unknown types to index 0.
                cboProxyType.SelectedIndex = GetProxyTypeIndex(proxyType);
                chkUseProxy.Checked = true;
            }
            txtProxyIP.Text = t2config.ProxyServer;
            txtProxyPort.Text = t2config.ProxyPort.ToString();
            txtProxyUsername.Text = t2config.ProxyUsername;
            txtProxyPwd.Text = t2config.ProxyPassword;
        }

        /// <summary>
        /// 读取T2连接设置
        /// </summary>
        private void ReadConfigFromFile()
        {
            // Main loader, called from the constructor. It makes sure the record file exists,
            // loads it, then fills the controls mostly from t2Config. The record is used only for
            // the recent-server list, and only when multi-server mode is off.
            string errInfo = "";
            HSXmlReader reader= new HSXmlReader();
            if (!File.Exists(cfgRecordFile))
            {
                try
                {
                    // A failure to create the missing record is logged and stops the load, with
                    // every control still at its designer value.
                    CreateConfigRecordFile(t2Config);
                }
                catch (System.Exception ex)
                {
                    errInfo = ex.ToString();
                    HSLog.LogT2.WriteLog(HSLogLevel.ERROR, errInfo);
                    return;
                }              
            }
            try
            {
                //allow overwrite before reading
                File.SetAttributes(ConfigRecordFile, FileAttributes.Normal);                 
                // Attributes are set to Normal before loading and back to Hidden and System
                // afterwards. If Load throws, the restore is skipped and the error is logged.
                reader.Load(cfgRecordFile);	     //装载配置文件
                File.SetAttributes(ConfigRecordFile, FileAttributes.Hidden | FileAttributes.System);				               
            }
            catch(System.Exception ex)
            {
                errInfo = ex.ToString();
                HSLog.LogT2.WriteLog(HSLogLevel.ERROR, errInfo);
                return;
            }
            // Any exception below is caught at the end of this block and rebuilds the record file
            // from t2Config. The controls are then filled only up to the failing step.
            try
            {
                string ip = t2Config.Server;
                string server = ip;
                int index0 = ip.IndexOf(";");
                // A ';' in first position keeps the whole string as server.
                if (index0 > 0)
                    server = ip.Substring(0, index0);
                // 解析登陆设置 begin
                txtIP.Text = "";
                // Both boxes are cleared first, so an invalid configured server leaves them empty.
                // The empty text also turns them red through the TextChanged handlers.
                txtPort.Text = "";
                if (server.Length > 0 && server.Contains(":"))
                {
                    index0 = server.IndexOf(":");
                    string ip1 = server.Substring(0, index0);
                    string port1 = server.Substring(index0 + 1);
                    // Only a valid IPv4 address and port are shown, so "host:8001" leaves both
                    // boxes empty.
                    if (IsIpv4Address(ip1) && IsIpPort(port1))
                    {
                        txtIP.Text = ip1;
                        txtPort.Text = port1;
                    }
                }
                // 自动升级配置
                txtAutoUpdateIP.Text = "";
                txtAutoUpdatePort.Text = "";
                string updateServer = t2Config.UpdateServer;
                // Needs exactly two parts. An empty UpdateServer splits into one empty part, so
                // the auto-update boxes stay empty.
                string[] us = updateServer.Split(new char[] { ':' });
                if(us.Length==2)
                {
                    if(IsIpv4Address(us[0])&&IsIpPort(us[1]))
                    {
                        txtAutoUpdateIP.Text=us[0];
                        txtAutoUpdatePort.Text = us[1];
                    }
                }
                
                // 添加服务器列表，并设置当前服务器
                cboSvrlist.Items.Clear();
                // In multi-server mode the list comes from the ';'-separated configured addresses
                // instead of the record file.
                if (t2Config.MultiServers == 1)
                {
                    string[] svrs = ip.Split(new char[] { ';' });
                    if (svrs.Length > 0)
                    {
                        for (int i = 0; i < svrs.Length; i++)
                        {
                            string svrAddr = svrs[i];
                            // Invalid addresses are still listed, with a warning logged.
                            // SaveSettings later writes back only the entries that pass
                            // IsIpAndPort.
                            if (IsIpAndPort(svrAddr)) cboSvrlist.Items.Add(svrAddr);
                            else
                            {
                                cboSvrlist.Items.Add(svrAddr);
                                errInfo = string.Format("初始化多活服务器列表时发现不合法的服务器地址[{0}]", svrAddr);
                                Hundsun.Framework.Communication.HSLog.LogT2.WriteLog(HSLogLevel.WARNING, errInfo);
                            }
                        }
                    }
                }
                else
                {
                    // Otherwise the recent servers come from the record's server elements, capped
                    // the same way as in InitConfigInfos.
                    XmlNodeList nodes = reader.GetXmlNodeList("//T2ConfigRecord//t2sdk//serverlist//server");
                    if (nodes != null)
                    {
                        int count = nodes.Count;
                        if (count <= ServerListCount)
                        {
                            foreach (XmlNode node in nodes)
                            {
                                if (node.InnerText.Length != 0)
                                {
                                    cboSvrlist.Items.Add(node.InnerText);
                                }
                            }
                        }
                        else
                        {
                            XmlNode node = null;
                            // When the record holds more than ServerListCount entries, only the
                            // last ServerListCount are shown, in file order. Example: 13 nodes with
                            // a limit of 10 read indexes 3 to 12.
                            for (int i = ServerListCount; i > 0; i--)
                            {
                                node = nodes[count - i];
                                if (node.InnerText.Length != 0)
                                {
                                    cboSvrlist.Items.Add(node.InnerText);
                                }
                            }
                        }
                    }
                }

                // The configured first server is put at the head of the list when it is valid and
                // not yet listed.
                if (IsIpAndPort(server) && !(cboSvrlist.Items.Contains(server)))
                {
                    cboSvrlist.Items.Insert(0, server);
                    // The insert can push the list to ServerListCount + 1 items, and removing index
                    // ServerListCount drops the last one.
                    if (cboSvrlist.Items.Count > ServerListCount) cboSvrlist.Items.RemoveAt(ServerListCount);
                }
                if (cboSvrlist.Items.Count > 0)
                {
                    // Selects the configured server if it is listed, else the first entry. The
                    // selection raises cboSvrlist_SelectedIndexChanged, which rewrites txtIP and
                    // txtPort from that entry, so an invalid configured server ends up showing the
                    // first listed address.
                    index0 = cboSvrlist.Items.IndexOf(server);
                    if (index0 >= 0)
                        cboSvrlist.SelectedIndex = index0;
                    else cboSvrlist.SelectedIndex = 0;
                }

                // t2sdk
                chkAutoReconnect.Checked = t2Config.AutoReconnect==1;
                // Called directly for the same reason as in InitConfigInfos: the handler is wired
                // to Click only.
                this.chkAutoReconnect_CheckedChanged(null, null);
                try
                {
                    // Out-of-range values fall back to 2000 here and to 3000 for the timeout, as
                    // in InitConfigInfos.
                    this.nupdInterval.Value = Convert.ToDecimal(t2Config.AutoReconnectInterval);
                }
                catch
                {
                    this.nupdInterval.Value = 2000;
                }
                try
                {
                    this.nupdTimeout.Value = Convert.ToDecimal(t2Config.AutoReconnectTimeout);
                }
                catch
                {
                    this.nupdTimeout.Value = 3000;
                }
                // 解析登陆设置 end
                // proxy
                string proxyType = t2Config.ProxyType;
                if (proxyType.Length == 0)
                {
                    cboProxyType.SelectedIndex = 0;
                    // Setting the opposite state first guarantees that CheckedChanged fires, so
                    // chkUseProxy_CheckedChanged enables or disables the proxy fields whatever the
                    // box's earlier state.
                    chkUseProxy.Checked = true;
                    chkUseProxy.Checked = false; //触发事件
                }
                else
                {
                    cboProxyType.SelectedIndex = GetProxyTypeIndex(proxyType);
                    chkUseProxy.Checked = false;
                    chkUseProxy.Checked = true; //触发事件
                }
                // The proxy fields are filled even when no proxy type is set, so turning the proxy
                // on later shows the stored values.
                txtProxyIP.Text = t2Config.ProxyServer;
                // A port of 0 is shown as "0".
                txtProxyPort.Text = t2Config.ProxyPort.ToString();
                txtProxyUsername.Text = t2Config.ProxyUsername;
                txtProxyPwd.Text = t2Config.ProxyPassword;
            }
            catch (System.Exception)
            {
                ////如果发生异常重建连接配置表
                CreateConfigRecordFile(t2Config);
            }      
        }

        /// <summary>
        /// 保存T2设置
        /// </summary>
        private void SaveConfigToFile()
        {
            // Writes the control values into the existing record file. btnOK_Click calls it after
            // SaveSettings, so the fallback rebuild in the catch uses a configuration that already
            // holds the new values.
            HSXmlWriter writer = new HSXmlWriter();
            try
            {
                // Normal is set before loading and saving so the hidden file can be rewritten.
                // SetAttributes throws for a missing file, which ends in the rebuild below.
                File.SetAttributes(ConfigRecordFile, FileAttributes.Normal);
                writer.Load(cfgRecordFile);
                //save multi-server configuration
                if (t2Config.MultiServers == 0)  //多路服务器
                {
                    // The recent-server list is rewritten only when MultiServers is 0; in
                    // multi-server mode the list lives in t2Config.Server instead. The old
                    // serverlist is removed and a new empty one is added under t2sdk.
                    writer.RemoveChild("//T2ConfigRecord//t2sdk//serverlist", 0);
                    writer.MoveToNode("//T2ConfigRecord//t2sdk", 0);
                    writer.AddSubXmlNode("serverlist");
                    foreach (string svr in cboSvrlist.Items)
                    {
                        // Moving back to serverlist for every entry keeps each server a child of
                        // serverlist rather than of the previous server. Entries are written in
                        // combo order, newest first.
                        writer.MoveToNode("//T2ConfigRecord//t2sdk//serverlist", 0);
                        writer.AddSubXmlNode("server", svr);
                    }
                }
                //保存最后配置
                writer.UpdateInnertext("//T2ConfigRecord//t2sdk//lastIP", txtIP.Text);
                writer.UpdateInnertext("//T2ConfigRecord//t2sdk//lastPort", txtPort.Text);
                writer.UpdateInnertext("//T2ConfigRecord//t2sdk//auto_reconnect", chkAutoReconnect.Checked ? "1": "0");
                // 自动重连
                writer.UpdateInnertext("//T2ConfigRecord//t2sdk//auto_reconnect_interval", nupdInterval.Value.ToString());
                // Interval and timeout are written even when automatic reconnection is off,
                // although SaveSettings copies them to the configuration only when it is on.
                writer.UpdateInnertext("//T2ConfigRecord//t2sdk//auto_reconnect_timeout", nupdTimeout.Value.ToString());
                // 代理服务器
                if (chkUseProxy.Checked)
                {
                    // The combo text is mapped to a type code. Text that GetProxyType does not
                    // know is saved unchanged.
                    writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyType", GetProxyType(cboProxyType.Text));
                }
                else writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyType", "");
                // Address, port and user are written whether or not a proxy is in use.
                writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyIP", txtProxyIP.Text);
                writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyPort", txtProxyPort.Text);
                writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyUserame", txtProxyUsername.Text);
                // Only the encoded password reaches the file.
                string proxyPassword = DESCryptoService.Encode(txtProxyPwd.Text);
                writer.UpdateInnertext("//T2ConfigRecord//proxy//proxyPassword", proxyPassword);
                //保存数据
                writer.Save(ConfigRecordFile);
                SetFileSHAttribute();
            }
            catch (System.Exception)
            {
                ////如果发生异常重建连接配置表
                CreateConfigRecordFile(T2Config);
                // On any failure the record is rebuilt from T2Config, which leaves the
                // recent-server list with just the one configured server.
                return;
            }

        }

        #endregion
        #region about Serverlist

        private void btnDeleteAddr_Click(object sender, EventArgs e)
        {
            // Removes the selected recent address, marks the list as changed, then selects the
            // first remaining entry.
            int index = cboSvrlist.SelectedIndex;
            if (index < 0) return;
            try
            {
                cboSvrlist.Items.RemoveAt(index);
                serverChanged = true;
            }
            catch (System.Exception ex)
            {
                string errInfo = ex.ToString();
                Hundsun.Framework.Communication.HSLog.LogT2.WriteLog( HSLogLevel.ERROR, errInfo);
                return;
            }
            // Selecting the first entry refills txtIP and txtPort through
            // cboSvrlist_SelectedIndexChanged. If the list is now empty, the boxes keep the
            // deleted address.
            if (cboSvrlist.Items.Count > 0) cboSvrlist.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds an address at the head of the list, newest first. An exact duplicate is ignored and
        /// leaves serverChanged unset. When the list grows beyond serverListCount, the last (oldest)
        /// entry is dropped.
        /// </summary>
        private void AddServer(string serverAddress)
        {
            // The duplicate test is an exact, case-sensitive string comparison.
            if (!cboSvrlist.Items.Contains(serverAddress))
            {
                cboSvrlist.Items.Insert(0, serverAddress);
                serverChanged = true;
                // Selects the new head. When this changes the index,
                // cboSvrlist_SelectedIndexChanged copies the entry back into txtIP and txtPort.
                if (cboSvrlist.Items.Count > 0)
                    cboSvrlist.SelectedIndex = 0;
                // With 10 entries and a cap of 10, the insert makes 11, and the entry at index 10
                // is dropped.
                if (cboSvrlist.Items.Count > serverListCount)
                    cboSvrlist.Items.RemoveAt(cboSvrlist.Items.Count - 1);
            }
        }

        #endregion

        #region Check config

        /// <summary>
        /// Returns the resource message to show, or null when the values are acceptable. The server
        /// address and port are required and must be valid. The proxy address and port may each be
        /// empty but must be valid when filled.
        /// </summary>
        private string CheckControlValue()
        {            
            // IsIpv4Address and IsIpPort also reject empty text, so an empty box gets the same
            // message as a malformed one.
            if ("" == txtIP.Text || !IsIpv4Address(txtIP.Text) || "" == txtPort.Text || !IsIpPort(txtPort.Text))
            {
                return  T2SettingRes.mbTextServerError;
            }
            else if ("" != txtProxyIP.Text && !IsIpv4Address(txtProxyIP.Text) || "" != txtProxyPort.Text && !IsIpPort(txtProxyPort.Text))
                return T2SettingRes.mbTextProxyServerError;
            // Reached only when neither check failed. The proxy fields are checked even while
            // chkUseProxy is off, so a proxy port of "70000" blocks OK in either state.
            return null;
        }

        #endregion

        #region T2 Action

        private void btnOK_Click(object sender, EventArgs e)
        {
            string checkStr = null;
            // A failed check shows the message and keeps the dialog open.
            if ((checkStr = CheckControlValue()) != null)
            {
                MessageBox.Show(checkStr, T2SettingRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string srv = txtIP.Text + ":" + txtPort.Text;
            // Adding before SettingChanged means a new address sets serverChanged, which on its
            // own is enough to trigger saving.
            AddServer(srv);
            // setting changed
            if (SettingChanged(t2Config))
            {
                IsT2Update = true;
                // The configuration is updated before the record file, so the fallback rebuild in
                // SaveConfigToFile sees the new values.
                SaveSettings(T2Config);
                SaveConfigToFile();
                cfgResult = DialogResult.OK;
            }
            // Assigning DialogResult closes the modal form whether or not anything was saved.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Returns true at the first difference between the controls and the configuration,
        /// checking in this order: server list, server, reconnection, license, proxy, update
        /// server. It returns false only when all of them match. It mixes the parameter and the
        /// t2Config field, which are the same object when called from btnOK_Click.
        /// </summary>
        private bool SettingChanged(Hundsun.Framework.Communication.T2Configuration t2config)
        {
            if (serverChanged) return true;
            string tempServer = txtIP.Text + ":" + txtPort.Text;
            if (tempServer != "" && tempServer != t2config.Server) return true;
            // Tests only bit 0 of AutoReconnect against the box. A stored 1 with the box cleared,
            // or 0 with it checked, is a change.
            if( ((t2config.AutoReconnect & 1)!=0) ^ chkAutoReconnect.Checked) return true;
            if (chkAutoReconnect.Checked)
            {
                // Interval and timeout matter only while reconnection is on. The casts drop any
                // fraction.
                if ((int)nupdInterval.Value != t2Config.AutoReconnectInterval) return true;
                if ((int)nupdTimeout.Value != t2Config.AutoReconnectTimeout) return true;
            }
            string licenseFile = cboLicenseFile.Text;
            // The license counts as changed if the chosen name differs or a file of the same name
            // was overwritten.
            if (!licenseFile.Equals(t2config.LicenseFile)||licenseChanged) return true;
            if (chkUseProxy.Checked)
            {
                try
                {
                    // With SelectedIndex at -1 the indexer throws; the exception is swallowed and
                    // the type is not compared.
                    if (cboProxyType.Items.Count > 0)
                    if ((tempServer = cboProxyType.Items[cboProxyType.SelectedIndex].ToString()) != "")
                        if (t2config.ProxyType != GetProxyType(tempServer)) return true;
                }
                catch { }
                tempServer = txtProxyIP.Text;
                if (!t2config.ProxyServer.Equals(tempServer)) return true;
                tempServer = txtProxyPort.Text;
                // An empty port counts as 0. CheckControlValue has already rejected non-numeric
                // text, so the conversion does not fail here.
                if (t2config.ProxyPort != (tempServer == "" ? 0 : Convert.ToInt32(tempServer))) return true;
                tempServer = txtProxyUsername.Text;
                if (!t2config.ProxyUsername.Equals(tempServer)) return true;
                tempServer = txtProxyPwd.Text;
                // The password is compared as typed, before any encoding.
                if (!t2config.ProxyPassword.Equals(tempServer)) return true;
            }
            else if (t2Config.ProxyType.Length > 0) return true;
            string autoUpdate = txtAutoUpdateIP.Text + ":" + txtAutoUpdatePort.Text;
            // SaveSettings stores an address that is not IP:port as "".
            if (!IsIpAndPort(autoUpdate)) autoUpdate = "";
            if (autoUpdate != t2config.UpdateServer)
            {
                return true;
            }
            Hundsun.Framework.Communication.HSLog.LogT2.WriteLog(HSLogLevel.INFO, "No configuration item changed");
            return false;
        }

        /// <summary>
        /// Copies the control values into the given configuration. Only btnOK_Click calls it, after
        /// SettingChanged has reported a difference.
        /// </summary>
        private void SaveSettings(Hundsun.Framework.Communication.T2Configuration t2config)
        {
            string strValue = string.Empty;
            // save autoupdate
            string updateServer = txtAutoUpdateIP.Text + ":" + txtAutoUpdatePort.Text;
            // An invalid or empty update address is stored as "", the same value SettingChanged
            // compares against.
            if (IsIpAndPort(updateServer))
            {
                t2config.UpdateServer = updateServer;
            }
            else
            {
                t2config.UpdateServer = "";
            }
            string svr1 = txtIP.Text + ":" + txtPort.Text;
            // The current address always comes first in Server.
            t2config.Server = svr1;
            if (t2config.MultiServers == 1 && cboSvrlist.Items.Count>0)       //存储多活服务器列表
            {
                foreach (string svr in cboSvrlist.Items)
                {
                    strValue = ";" + svr;
                    if (!svr.Equals(svr1) && IsIpAndPort(svr))                    t2config.Server += strValue;
                }            
            }
            // 自动重连
            if (chkAutoReconnect.Checked)
            {
                // When reconnection is off, only the flag is cleared and the interval and timeout
                // keep their old values.
                t2config.AutoReconnect = 1;
                t2config.AutoReconnectInterval = (uint)nupdInterval.Value;
                t2config.AutoReconnectTimeout = (uint)nupdTimeout.Value;
            }
            else t2config.AutoReconnect = 0;
            // The license is stored as shown in the combo, which is a bare file name when it was
            // picked from the license folder.
            t2config.LicenseFile = cboLicenseFile.Text;
            // 代理服务器
            if (chkUseProxy.Checked)
            {
                try
                {
                    // If no entry is selected, the indexer throws, the exception is swallowed and
                    // ProxyType keeps its previous value.
                    if (cboProxyType.Items.Count > 0)
                    if ((strValue = cboProxyType.Items[cboProxyType.SelectedIndex].ToString()) != "")
                        t2config.ProxyType = this.GetProxyType(strValue);
                }
                catch { }
                strValue = txtProxyIP.Text;
                t2config.ProxyServer = strValue;
                strValue = txtProxyPort.Text;
                // An empty port, which CheckControlValue allows, is stored as 0.
                t2config.ProxyPort = strValue == "" ? 0 : Convert.ToInt32(strValue);
                strValue = txtProxyUsername.Text;
                t2config.ProxyUsername = strValue;
                strValue = txtProxyPwd.Text;
                // Stored as plain text; encoding happens only when the record file is written.
                t2config.ProxyPassword = strValue;
            }
            else
                t2Config.ProxyType = "";
        }

        /// <summary>
        /// Maps a display text, English or Chinese, to a safety level code. Anything unknown
        /// becomes "none".
        /// </summary>
        private string GetSafeLevel(string description)
        {
            switch (description)
            {
                case "none":
                case "不加密":
                    return "none";
                case "pwd":
                case "通信密码":
                    return "pwd";
                case "SSL":
                case "SSL加密":
                    return "ssl";
                default:
                    return "none";
            }
        }

        /// <summary>
        /// Maps combo text to a lowercase proxy type code, so "HTTP 代理" gives "http". Unknown text
        /// is returned unchanged.
        /// </summary>
        private string GetProxyType(string description)
        {
            switch (description)
            { 
                case "HTTP":
                case "http":
                case "HTTP 代理":
                    return "http";
                case "SOCKS4":
                case "socks4":
                case "SOCKS4 代理":
                    return "socks4";
                case "SOCKS5":
                case "socks5":
                case "SOCKS5 代理":
                    return "socks5";
                default:
                    return description;
            }
        }

        /// <summary>
        /// Inverse of GetProxyType, used to select an entry in cboProxyType. 0, 1 and 2 are
        /// positions among its three items, and an unknown type selects 0.
        /// </summary>
        private int GetProxyTypeIndex(string proxyType)
        {
            switch (proxyType)
            {
                case "http":
                    return 0;
                case "socks4":
                    return 1;
                case "socks5":
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The same pattern for safety level codes; unknown codes give 0.
        /// </summary>
        private int GetSafeLevelIndex(string safelevel)
        {
            switch (safelevel)
            {
                case "none":
                    return 0;
                case "pwd":
                    return 1;
                case "ssl":
                    return 2;
                default:
                    return 0;
            }
        }

        private bool IsIpv4Address(string ipAddress)
        {
            // A new Regex is built on every call.
            Regex reg = new Regex(@"^(?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))$");
            return reg.IsMatch(ipAddress);
        }

        /// <summary>
        /// Accepts 0 to 65535 written without leading zeros. "0" and "65535" pass; "65536" and
        /// "080" fail.
        /// </summary>
        private bool IsIpPort(string port)
        {
            Regex reg = new Regex(@"^(?:6553[0-5]|655[0-2]\d|65[0-4]\d{2}|6[0-4]\d{3}|[1-5]\d{4}|[1-9]\d{0,3}|0)$");
            return reg.IsMatch(port);
        }
        /// <summary>
        /// 验证服务器地址
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        private bool IsIpAndPort(string server)
        {
            if (string.IsNullOrEmpty(server)==false && server.Length > 0 && server.Contains(":"))
            {
                string[] vs = server.Split(new char[] { ':' });
                if (vs.Length == 2)
                {
                    if (IsIpv4Address(vs[0]) && IsIpPort(vs[1]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 验证服务器地址
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        private bool TrimIpPort(string server,out string ip,out string port)
        {
            // The same test as IsIpAndPort, but it also returns the two parts. On failure both out
            // values are set to empty strings.
            if (string.IsNullOrEmpty(server) == false && server.Length > 0 && server.Contains(":"))
            {
                string[] vs = server.Split(new char[] { ':' });
                if (vs.Length == 2)
                {
                    if (IsIpv4Address(vs[0]) && IsIpPort(vs[1]))
                    {
                        ip = vs[0];
                        port = vs[1];
                        return true;
                    }
                }
            }
            ip = "";
            port = "";
            return false;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only this path sets cfgResult to Cancel. Assigning DialogResult closes the modal
            // form.
            cfgResult = DialogResult.Cancel;
            DialogResult = cfgResult;
        }

        private void cboSvrlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills txtIP and txtPort from the selected entry, split at the first colon. An entry
            // without a colon goes wholly into txtIP and leaves the port empty.
            int index = cboSvrlist.SelectedIndex;
            if (index >= 0)
            {
                // The cast relies on every entry being a string, which holds for all the Add and
                // Insert calls in this form.
                string svrAddr = (string)cboSvrlist.Items[index];
                int i = svrAddr.IndexOf(":");
                string ip = svrAddr;
                string port = string.Empty;
                if (i > 0)
                {
                    ip = svrAddr.Substring(0, i);
                    port = svrAddr.Substring(i + 1);
                }
                // The TextChanged handlers recolor both boxes after these assignments.
                txtIP.Text = ip;
                txtPort.Text = port;
            }
        }

        #region 控件内部事件处理

        private void control_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Also called directly with null arguments. It reads only the check box, so the arguments
        /// are never used.
        /// </summary>
        private void chkAutoReconnect_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkAutoReconnect.Checked)
            {
                nupdInterval.Enabled = true;
                nupdTimeout.Enabled = true;
            }
            else
            {
                nupdInterval.Enabled = false;
                nupdTimeout.Enabled = false;
            }
        }

        #endregion

        private void txtAutoUpdatePort_TextChanged(object sender, EventArgs e)
        {
            // Reset to black first, then set to red if invalid. Empty text counts as invalid, so a
            // cleared box shows red.
            this.txtAutoUpdatePort.ForeColor = Color.Black;
            if (!IsIpPort(txtAutoUpdatePort.Text))
                txtAutoUpdatePort.ForeColor = Color.Red;
        }

        /// <summary>
        /// The same coloring rule for the auto-update address.
        /// </summary>
        private void txtAutoUpdateIP_TextChanged(object sender, EventArgs e)
        {
            this.txtAutoUpdateIP.ForeColor = Color.Black;
            if (!(IsIpv4Address(txtAutoUpdateIP.Text)))
            {
                this.txtAutoUpdateIP.ForeColor = Color.Red;
            }
        }

        private void txtIP_TextChanged(object sender, EventArgs e)
        {
            this.txtIP.ForeColor = Color.Black;
            if (!(IsIpv4Address(txtIP.Text)))
            {
                this.txtIP.ForeColor = Color.Red;
            }
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            this.txtPort.ForeColor = Color.Black;
            if (!IsIpPort(txtPort.Text))
                this.txtPort.ForeColor = Color.Red;
        }

        /// <summary>
        /// The proxy boxes follow the same rule, so an empty proxy address shows red while
        /// CheckControlValue still accepts it.
        /// </summary>
        private void txtProxyIP_TextChanged(object sender, EventArgs e)
        {
            txtProxyIP.ForeColor = Color.Black;
            if (!IsIpv4Address(txtProxyIP.Text))
                txtProxyIP.ForeColor = Color.Red;
        }

        private void txtProxyPort_TextChanged(object sender, EventArgs e)
        {
            this.txtProxyPort.ForeColor = Color.Black;
            if (!IsIpPort(txtProxyPort.Text))
                this.txtProxyPort.ForeColor = Color.Red;
        }

        /// <summary>
        /// Colors any text box passed as sender. Text that is not an integer, or is below 1000,
        /// turns red; anything else stays black.
        /// </summary>
        private void txtFunctionID_TextChanged(object sender, EventArgs e)
        {
            TextBox tbtxt = sender as TextBox;
            tbtxt.ForeColor = Color.Black;
            try
            {
                // A conversion failure, for example from "abc" or an empty box, falls into the
                // catch and turns the box red.
                int number = Convert.ToInt32(tbtxt.Text);
                if (number < 1000)
                    tbtxt.ForeColor = Color.Red;
            }
            catch { tbtxt.ForeColor = Color.Red; }
        }

        /// <summary>
        /// Rounds a spin box's value up to the next multiple of 1024; a value that is already a
        /// multiple is left alone.
        /// </summary>
        private void nupdPiecesize_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                if (nud.Value % 1024 != 0)
                {
                    // For example, 1500 shifts right by 10 to 1 and back left to 1024, and adding
                    // 1024 gives 2048. Setting Value raises ValueChanged again, which then finds a
                    // multiple and stops.
                    uint i = Convert.ToUInt32(nud.Value);
                    i = i >> 10;
                    i = i << 10;
                    // A result above the spin box's Maximum makes this assignment throw.
                    nud.Value = i + 1024;
                }
            }
        }
        #endregion
        #region test hundsun server

        /// <summary>
        /// 测试服务器连接
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="port"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        private bool ServerIsAvailable(string hostname, int port, out string errorInfo)
        {
            // Tries a real connection to hostname:port through the t2sdk library, using the
            // license chosen in the dialog and the safety settings from T2Config. It returns true
            // when Connect returns 0; otherwise errorInfo holds the library's message for the
            // returned code.
            errorInfo = "";
            bool isOk = false;
                       
            CT2Configinterface confIFace = new CT2Configinterface();
            //Configure base infors
            confIFace.SetString("t2sdk", "servers", hostname+":"+port);
            confIFace.SetString("t2sdk", "license_no", @"LICENSE-NO-PLACEHOLDER");
            // The license is taken from the combo, so a choice not yet saved is tested as well.
            confIFace.SetString("t2sdk", "license_file", cboLicenseFile.Text);
            confIFace.SetInt("t2sdk", "lang", T2Config.Lang);
            //safe connection
            confIFace.SetString("safe", "safe_level", T2Config.SafeLevel);
            confIFace.SetString("safe", "client_id", T2Config.ClientId);
            confIFace.SetString("safe", "comm_pwd", T2Config.CommPwd);
            confIFace.SetString("safe", "cert_file", T2Config.CertFile);
            confIFace.SetString("safe", "cert_pwd", T2Config.CertPwd);
            //init
            CT2Connection conn = new CT2Connection(confIFace);
            // Create must run before Connect.
            conn.Create(null);

            // Runs on the UI thread until Connect returns, which is why both callers show the wait
            // cursor.
            int iResult = conn.Connect(3000U);
            if (iResult == 0)
                isOk = true;
            else
                errorInfo = conn.GetErrorMsg(iResult);
            // Both objects are disposed once Connect has returned, whatever its result.
            conn.Dispose();
            confIFace.Dispose();

            return (isOk);
        }

        #endregion

        #region btnTest

        /// <summary>
        /// Tests the main server address typed in the boxes and reports the outcome in a message
        /// box.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            string errorInfo = string.Empty;
            string server = string.Format("{0}:{1}", txtIP.Text,txtPort.Text);
            // Invalid input gets the same message as in CheckControlValue, and no connection is
            // tried.
            if (!IsIpAndPort(server))
            {
                MessageBox.Show(T2SettingRes.mbTextServerError, T2SettingRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Cursor c = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            // The port text has already passed IsIpPort, so the conversion cannot fail.
            if (!ServerIsAvailable(txtIP.Text, Convert.ToInt32(txtPort.Text), out errorInfo))
            {
                errorInfo = string.Format("{0}\r\n{1}", T2SettingRes.t2CfgFormTestConnectError, errorInfo);
                MessageBox.Show(errorInfo, T2SettingRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                errorInfo = string.Format("{0}\r\n{1}", T2SettingRes.t2CfgFormTestConnectSuccess, server);
                MessageBox.Show(errorInfo, T2SettingRes.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Restores the cursor that was saved before the test.
            this.Cursor = c;
        }

        #endregion

        #region btnAddLicense

        /// <summary>
        /// Lets the user pick a .dat file, copies it into the license folder and puts its name at
        /// the top of the combo.
        /// </summary>
        private void btnAddNewLicense_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "T2许可证文件|*.dat";
            openFileDlg.Multiselect = false;

            DialogResult dr = openFileDlg.ShowDialog();

            if (dr != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string fileToCopy = openFileDlg.FileName;
            // SafeFileName is the picked file's name without its folder.
            string licenseFile = licenseFullDir + openFileDlg.SafeFileName;
            // Picking a file that is already in the license folder skips the copy. The path
            // comparison is an exact string match.
            if (!fileToCopy.Equals(licenseFile))
            {
                if (File.Exists(licenseFile))
                {
                    // An existing file of that name is overwritten only after confirmation, and
                    // only then is licenseChanged set.
                    if (MessageBox.Show(T2SettingRes.t2TargetFileIsExist, T2SettingRes.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        return;
                    licenseChanged = true; 
                }
                // The copy happens at once, so the dialog's Cancel button does not undo it.
                File.Copy(fileToCopy, licenseFile, true);
            }
            // A name that is already listed is moved to the top, so the list holds no duplicates.
            if (!cboLicenseFile.Items.Contains(openFileDlg.SafeFileName))
                cboLicenseFile.Items.Insert(0, openFileDlg.SafeFileName);
            else
            {
                cboLicenseFile.Items.Remove(openFileDlg.SafeFileName);
                cboLicenseFile.Items.Insert(0, openFileDlg.SafeFileName);
            }
            cboLicenseFile.SelectedIndex = 0;
        }

        private void btnDeleteLicense_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then removes the file from disk at once; the dialog's Cancel
            // button does not restore it.
            if (cboLicenseFile.SelectedIndex < 0) return;
            string file = cboLicenseFile.Text;
            if (MessageBox.Show(string.Format(T2SettingRes.t2DeleteLicenseFile,file) , T2SettingRes.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                return;
            // File.Delete does not throw when the file is already gone.
            File.Delete(licenseFullDir + file);
            cboLicenseFile.Items.Remove(file);
            if (cboLicenseFile.Items.Count > 0) cboLicenseFile.SelectedIndex = 0;
        }

        #endregion

        private void chkUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the five proxy controls only while the box is checked. A sender that is not
            // a check box does nothing.
            CheckBox ckBox = sender as CheckBox;
            if (ckBox == null) return;
            if (ckBox.Checked)
            {
                this.txtProxyIP.Enabled = true;
                this.txtProxyPort.Enabled = true;
                this.txtProxyPwd.Enabled = true;
                this.txtProxyUsername.Enabled = true;
                this.cboProxyType.Enabled = true;
            }
            else
            {
                this.txtProxyIP.Enabled = false;
                this.txtProxyPort.Enabled = false;
                this.txtProxyPwd.Enabled = false;
                this.txtProxyUsername.Enabled = false;
                this.cboProxyType.Enabled = false;
            }
        }

        // 手动添加服务器地址
        private void btnAddServer_Click(object sender, EventArgs e)
        {
            // Adds the typed address only when both parts are valid. Otherwise nothing happens and
            // no message is shown.
            if (IsIpv4Address(txtIP.Text) && IsIpPort(txtPort.Text))
            {
                AddServer(txtIP.Text + ":" + txtPort.Text);
            }
        }
        #region  H5 Setting
        /// <summary>
        /// Chooses by the node's Tag: the L1, L2 and futures nodes show the market list for their
        /// type, and the advanced settings node shows the settings panel. Any other Tag, including
        /// none, changes nothing.
        /// </summary>
        private void InitListView(TreeNode treeNode)
        {
            if (treeNode == null) return;
            // Convert.ToString turns a null Tag into "", which matches no case.
            switch (Convert.ToString(treeNode.Tag))
            {
                #region
                case "L1行情":
                    lblH5.Text = treeNode.Text;
                    this.pnlSettings.Visible = false;
                    this.pnlMain.Visible = true;
                    // The list panel is placed at (108, 35) with height 296, the same spot used
                    // for pnlSettings, and the other panel is hidden.
                    this.pnlMain.Location = new System.Drawing.Point(108, 35);
                    this.pnlMain.Height = 296;
                    // GetH5ListByMarket filters the markets on this mkttype value: "0x1" here,
                    // "0x2" for L2 and "0x3" for futures.
                    List<List<string>> l = GetH5ListByMarket("0x1");
                    InitH5List(l);
                    break;
                #endregion
                #region
                case "L2行情":
                    lblH5.Text = treeNode.Text;
                    this.pnlSettings.Visible = false;
                    this.pnlMain.Visible = true;
                    this.pnlMain.Location = new System.Drawing.Point(108, 35);
                    this.pnlMain.Height = 296;
                    List<List<string>> l1 = GetH5ListByMarket("0x2");
                    InitH5List(l1);
                    break;
                #endregion
                #region
                case "期货":
                    lblH5.Text = treeNode.Text;
                    this.pnlSettings.Visible = false;
                    this.pnlMain.Visible = true;
                    this.pnlMain.Location = new System.Drawing.Point(108, 35);
                    this.pnlMain.Height = 296;
                    List<List<string>> l2 = GetH5ListByMarket("0x3");
                    InitH5List(l2);
                    break;
                #endregion
                case "高级设置":
                    lblH5.Text = treeNode.Text;
                    this.pnlMain.Visible = false;
                    this.pnlSettings.Visible = true;
                    this.pnlSettings.Location = new System.Drawing.Point(108, 35);
                    this.pnlSettings.Height = 296;
                    break;
            }

        }
        /// <summary>
        /// Shows the wait cursor while the node's view is built. The finally restores the cursor
        /// even if loading fails.
        /// </summary>
        private void tvH5_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (e.Node.Tag != null)
                {
                    InitListView(e.Node);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void tabT2Config_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the H5 page. nodes is loaded once, then selecting the first tree node
            // raises AfterSelect, which builds that node's view.
            if (tabT2Config.SelectedIndex == 1)
            {
                //// 绘制H5页面
                if (nodes == null)
                    GetH5List();
                this.tvH5.SelectedNode = tvH5.Nodes[0];
            }
        }
        private void tvH5_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Forwards to the click handler with a synthetic left click, so a selection made in
            // code or by keyboard builds the same view as a mouse click.
            tvH5_NodeMouseClick(tvH5, new TreeNodeMouseClickEventArgs(e.Node, MouseButtons.Left, 1, 1, 1));
        }
        /// <summary>
        /// 获得h5sdk.xml配置文件中的市场信息
        /// </summary>
        /// <returns></returns>
        private XmlNodeList GetH5List()
        {
            HSXmlReader reader = new HSXmlReader();          
            // The file name is relative, unlike the record file, whose path is built from the
            // startup folder.
            reader.Load("h5sdk.xml");            //装载配置文件
            // The result is kept in the nodes field as well as returned.
            nodes = reader.GetXmlNodeList("supportmkt//market");

            return nodes;
        }
        /// <summary>
        /// 根据市场类型，获取相应的listview数据源
        /// </summary>
        /// <param name="market">L1行情：0x01;L2行情：0x02;期货行情：0x03</param>
        /// <returns></returns>
        private List<List<string>> GetH5ListByMarket(string market)
        {
            // Reloads h5sdk.xml on every call, so the list matches the file as the buttons last
            // saved it.
            GetH5List();         
            List<string> list = null;
            List<List<string>> lists = null;
            if (nodes != null)
            {
                lists = new List<List<string>>();
                foreach (XmlNode node in nodes)
                {
                    // Contains is a substring test, so a mkttype such as "0x1,0x2" appears under
                    // both L1 and L2.
                    if (node.Attributes["mkttype"].Value.Contains(market))
                    {
                        list = new List<string>();
                        // Each row holds six strings in a fixed order: name, IP, port, market
                        // type, user, password. btnNew_Click and btnUpdate_Click read the dialog's
                        // rows by the same positions.
                        list.Add(node.Attributes["mktname"].Value);                                               // 市场名称
                        list.Add(node.SelectSingleNode("svraddr").Attributes["svrip"].Value);   // IP
                        list.Add(node.SelectSingleNode("svraddr").Attributes["svrport"].Value); // Port
                        list.Add(node.Attributes["mkttype"].Value);   // 市场类型
                        list.Add(node.Attributes["user"].Value);       // user
                        list.Add(node.Attributes["password"].Value); // pwd

                        lists.Add(list);
                    }
                }
            }
            // Stays null when nodes is null; InitH5List then leaves the list empty.
            return lists;
        }
        /// <summary>
        /// 按市场名称查找h5sdk.xml中的市场节点
        /// </summary>
        private static XmlNode FindMarketNode(XmlDocument document, string marketName)
        {
            // Returns the first market whose mktname matches exactly, or null when none does. With
            // duplicate names, the buttons therefore always act on the first one in file order.
            XmlNodeList markets = document.SelectNodes("supportmkt//market");
            if (markets == null)
                return null;
            foreach (XmlNode market in markets)
            {
                XmlAttribute nameAttr = market.Attributes["mktname"];
                if (nameAttr != null && nameAttr.Value == marketName)
                    return market;
            }
            return null;
        }
        /// <summary>
        /// 获取要操作的市场类型
        /// </summary>
        /// <returns></returns>
        private string GetSelectedMarketTypeSign()
        {
            // Maps the selected tree node to the market type passed to H5AddrForm. Nodes that are
            // not markets, such as the advanced settings node, give null, and btnNew_Click and
            // btnUpdate_Click then do nothing.
            if (this.tvH5.SelectedNode == null)
                return null;
            string ret = "0x1";
            switch (Convert.ToString(this.tvH5.SelectedNode.Tag))
            {
                //L1行情
                case "L1行情":
                    ret = "0x1";
                    break;
                //L2行情
                case "L2行情":
                    ret = "0x2";
                    break;
                //期货 
                case "期货":
                    ret = "0x3";
                    break;
                default:
                    return null;
            }
            return ret;
        }
        private void InitH5List(List<List<string>> lists)
        {
            // Each row's Tag keeps its six-string list so the buttons can find the market again by
            // name.
            lvH5.Items.Clear();
            if (lists != null)
            {
                foreach (List<string> l in lists)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = l;
                    // The new item already has one empty sub item, so the strings land at indexes
                    // 1 to 6: the name at 1, the IP at 2 and the port at 3. With four columns only
                    // sub items 0 to 3 are visible. btnDelete_Click reads the name from index 1.
                    item.SubItems.AddRange(l.ToArray());
                    lvH5.Items.Add(item);
                }
                // The first listed market of this type carries the default icon. btnDefault_Click
                // makes a market the default by moving its node to the front of the file.
                if (lvH5.Items.Count > 0)
                {
                    /////添加默认选项图标
                    lvH5.Items[0].ImageIndex = 0;
                }
            }
        }
        /// <summary>
        /// Makes the focused market the default by moving its node before all other children of the
        /// root and saving h5sdk.xml, then rebuilds the list.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (lvH5.FocusedItem != null)
            {
                //// 首先向xml文档中插入该关联的服务器项
                if (lvH5.FocusedItem.Tag != null)
                {
                    HSXmlWriter writer = new HSXmlWriter();
                    writer.Load("h5sdk.xml");
                    XmlNode selectedNode = FindMarketNode(writer.Document, ((List<string>)lvH5.FocusedItem.Tag)[0]);
                    if (selectedNode != null)
                    {
                        this.IsH5Update = true;
                        // The clone is inserted after the original is removed. When no other child
                        // is left, ChildNodes[0] is null and InsertBefore appends the clone.
                        XmlNode clonedNode = selectedNode.CloneNode(true);
                        writer.Document.DocumentElement.RemoveChild(selectedNode);
                        writer.Document.DocumentElement.InsertBefore(clonedNode, writer.Document.DocumentElement.ChildNodes[0]);
                        // Saved at once, whether the dialog is later closed with OK or Cancel.
                        writer.Document.Save("h5sdk.xml");
                        defaultItem = lvH5.FocusedItem;
                        ///清除原默认设置
                        foreach (ListViewItem item in lvH5.Items)
                        {
                            item.ImageIndex = -1;
                        }
                        ///设置新默认
                        lvH5.FocusedItem.ImageIndex = 0;

                        // Rebuilding reads the file again, so the icon set above is replaced by
                        // the one InitH5List gives the new first row.
                        InitListView(this.tvH5.SelectedNode);
                    }
                }
                // Runs whether or not the market was found, so every click ends with nothing
                // selected.
                ClearSelectedListViewItem();
            }
            else
            {
                ShowTips(T2SettingRes.h5PleaseSelectOneItem);
            }

        }

        /// <summary>
        /// Clears focus and selection so that FocusedItem is null afterwards and the buttons ask
        /// for a new choice.
        /// </summary>
        private void ClearSelectedListViewItem()
        {
            ////释放选择项边框及背景颜色
            if (lvH5.FocusedItem != null)
            {
                lvH5.FocusedItem.Focused = false;
                lvH5.FocusedItem = null;
            }
            foreach (ListViewItem item in lvH5.Items)
            {
                item.Selected = false;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Adds a market of the selected type through H5AddrForm. Nothing happens for a node
            // that is not a market or when the dialog is not confirmed.
            string marketType = GetSelectedMarketTypeSign();
            if (marketType == null)
                return;
            H5AddrForm h = new H5AddrForm(marketType);
            if (h.ShowDialog().Equals(DialogResult.OK))
            {
                this.IsH5Update = true;
                ListViewItem item = new ListViewItem();
                item.Tag = h.ListItem;
                item.SubItems.AddRange(h.ListItem.ToArray());
                // The new row goes to the end of the list, matching its position at the end of the
                // file's root element.
                lvH5.Items.Add(item);

                ClearSelectedListViewItem();
                //同时添加到h5sdk.xml文件中
                HSXmlWriter writer = new HSXmlWriter();
                writer.Load("h5sdk.xml");
                // The element is built from the dialog's six strings, in the same order
                // GetH5ListByMarket reads them.
                XmlElement newChild = writer.Document.CreateElement("market");
                newChild.SetAttribute("mktname", h.ListItem[0]);
                newChild.SetAttribute("mkttype", h.ListItem[3]);
                newChild.SetAttribute("user", h.ListItem[4]);
                newChild.SetAttribute("password", h.ListItem[5]);
                XmlElement childNode = writer.Document.CreateElement("svraddr");
                childNode.SetAttribute("svrip", h.ListItem[1]);
                childNode.SetAttribute("svrport", h.ListItem[2]);
                newChild.AppendChild(childNode);
                writer.Document.DocumentElement.AppendChild(newChild);
                // Saved at once, however this dialog is later closed.
                writer.Document.Save("h5sdk.xml");
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lvH5.FocusedItem != null)
            {
                //// 首先向xml文档中插入该关联的服务器项
                if (lvH5.FocusedItem.Tag != null)
                {
                    // The position is kept so the edited row can replace the old one in place.
                    int i = lvH5.FocusedItem.Index;

                    string marketType = GetSelectedMarketTypeSign();
                    if (marketType == null)
                        return;
                    H5AddrForm h = new H5AddrForm(marketType, (List<string>)lvH5.FocusedItem.Tag);
                    if (h.ShowDialog().Equals(DialogResult.OK))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = h.ListItem;

                        HSXmlWriter writer = new HSXmlWriter();
                        writer.Load("h5sdk.xml");
                        // Looked up by the old name from the row's Tag, so renaming a market
                        // works.
                        XmlNode selectedNode = FindMarketNode(writer.Document, ((List<string>)lvH5.FocusedItem.Tag)[0]);
                        if (selectedNode != null)
                        {
                            this.IsH5Update = true;
                            XmlElement newChild = writer.Document.CreateElement("market");
                            newChild.SetAttribute("mktname", h.ListItem[0]);
                            newChild.SetAttribute("mkttype", h.ListItem[3]);
                            newChild.SetAttribute("user", h.ListItem[4]);
                            newChild.SetAttribute("password", h.ListItem[5]);
                            XmlElement childNode = writer.Document.CreateElement("svraddr");
                            childNode.SetAttribute("svrip", h.ListItem[1]);
                            childNode.SetAttribute("svrport", h.ListItem[2]);
                            newChild.AppendChild(childNode);
                            // ReplaceChild keeps the node's position in the file, so a market that
                            // was the default stays first.
                            writer.Document.DocumentElement.ReplaceChild(newChild, selectedNode);
                            writer.Document.Save("h5sdk.xml");
                            item.SubItems.AddRange(h.ListItem.ToArray());
                            lvH5.Items.RemoveAt(i);
                            lvH5.Items.Insert(i, item);
                            // Rebuilding from the file replaces the row that was just inserted.
                            InitListView(this.tvH5.SelectedNode);
                        }
                    }
                }
                ClearSelectedListViewItem();
            }
            else
            {
                ShowTips(T2SettingRes.h5PleaseSelectOneItem);
            }
        }
        private static DialogResult ShowTipsYesNo(string message)
        {
            return MessageBox.Show(message, T2SettingRes.Prompt, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }
        private static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(message, T2SettingRes.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the focused market from h5sdk.xml after the user answers Yes. The prompt
            // shows sub item 1, the market name.
            if (lvH5.FocusedItem != null)
            {
                if (ShowTipsYesNo(string.Format(T2SettingRes.h5DeleteServerPrompt, lvH5.FocusedItem.SubItems[1].Text)) == DialogResult.Yes)
                {
                    //// 首先删除xml文档中关联的服务器项
                    if (lvH5.FocusedItem.Tag != null)
                    {
                        HSXmlWriter writer = new HSXmlWriter();
                        writer.Load("h5sdk.xml");
                        XmlNode removedNode = FindMarketNode(writer.Document, ((List<string>)lvH5.FocusedItem.Tag)[0]);
                        if (removedNode != null)
                        {
                            this.IsH5Update = true;
                            // The file is saved before the row is removed. A market not found in
                            // the file leaves both the file and the list unchanged.
                            writer.Document.DocumentElement.RemoveChild(removedNode);
                            writer.Document.Save("h5sdk.xml");
                            lvH5.Items.RemoveAt(lvH5.FocusedItem.Index);
                            InitListView(this.tvH5.SelectedNode);
                        }
                    }
                }
                ClearSelectedListViewItem();
            }
            else
            {
                ShowTips(T2SettingRes.h5PleaseSelectOneItem);
            }
        }

        /// <summary>
        /// Tests the auto-update address with the same connection routine and settings as
        /// btnTest_Click.
        /// </summary>
        private void btnTestAutoUpdate_Click(object sender, EventArgs e)
        {
            string errorInfo = string.Empty;
            string server = string.Format("{0}:{1}", txtAutoUpdateIP.Text, txtAutoUpdatePort.Text);
            if (!IsIpAndPort(server))
            {
                MessageBox.Show(T2SettingRes.mbTextServerError, T2SettingRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Cursor c = this.Cursor;
            
            this.Cursor = Cursors.WaitCursor;
            if (!ServerIsAvailable(txtAutoUpdateIP.Text, Convert.ToInt32(txtAutoUpdatePort.Text), out errorInfo))
            {
                errorInfo = string.Format("{0}\r\n{1}", T2SettingRes.t2CfgFormTestConnectError, errorInfo);
                MessageBox.Show(errorInfo, T2SettingRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                errorInfo = string.Format("{0}\r\n{1}", T2SettingRes.t2CfgFormTestConnectSuccess, server);
                MessageBox.Show(errorInfo, T2SettingRes.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Cursor = c;//恢复指针
        }

        private void btnClearUpdateServer_Click(object sender, EventArgs e)
        {
            // With both boxes cleared, SaveSettings stores an empty update server, since ":" fails
            // IsIpAndPort.
            txtAutoUpdateIP.Text = "";
            txtAutoUpdatePort.Text = "";
        }
        #endregion

        #region AddInConfig
        /// <summary>
        /// 读取VS插件安装时配置的信息
        /// 根据配置控制界面元素的可见性
        /// </summary>
        internal class AddInH5Config
        {
            /// <summary>
            /// Read from AddIn.config in the startup folder. IsH5 reports whether the H5 flag there
            /// is anything other than false.
            /// </summary>
            string filePath = Path.Combine(Application.StartupPath, "AddIn.config");
            XmlDocument xml = null;

            /// <summary>
            /// The single instance is created by the static initializer, so the file is read once,
            /// on the first use of the type.
            /// </summary>
            private static AddInH5Config instance = new AddInH5Config();

            private AddInH5Config()
            {
                // The try has only a finally, so a missing or malformed file is not handled here.
                // An exception thrown while the static initializer runs this constructor surfaces
                // as TypeInitializationException on every later access to Instance.
                try
                {
                    xml = new XmlDocument();
                    // With no resolver, external resources the file refers to, such as a DTD, are
                    // not fetched.
                    xml.XmlResolver = null;
                    xml.Load(filePath);
                }
                finally
                {
                }
            }

            internal static AddInH5Config Instance
            {
                get { return instance; }
            }

            /// <summary>
            /// 根
            /// </summary>
            private XmlNode Root
            {
                get
                {
                    if (xml != null)
                    {
                        return xml.SelectSingleNode("AddIn");
                    }
                    return null;
                }
            }

            /// <summary>
            /// Defaults to true when the file has no AddIn root or no H5 element.
            /// </summary>
            internal bool IsH5
            {
                get
                {
                    XmlNode root = Root;
                    if (root == null)
                    {
                        return true;
                    }
                    XmlNode node = root.SelectSingleNode("H5");
                    if (node == null)
                    {
                        return true;
                    }
                    // Compared after lowercasing, so "False" and "FALSE" give false, while " false
                    // " with spaces gives true.
                    string s = Convert.ToString(node.InnerXml).ToLower();
                    if (s == "false")
                    {
                        return false;
                    }
                    return true;
                }
            }
        }
        #endregion
    }
}
