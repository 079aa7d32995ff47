using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hundsun.Framework.Communication;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// 通讯配置: the connection settings dialog over the SDK stand-in. The dialog keeps its files beside
    /// the running program, which under the test host is Application.StartupPath.
    /// </summary>
    public class T2ConfigFormTests : IDisposable
    {
        private readonly string record = Path.Combine(Application.StartupPath, "crl.xml");
        private readonly string licenseDir = Path.Combine(Application.StartupPath, "license");

        public T2ConfigFormTests()
        {
            Ui.ResetDb();
            File.Delete(record);
            if (Directory.Exists(licenseDir))
                Directory.Delete(licenseDir, true);
            Directory.CreateDirectory(licenseDir);
            T2Helper.GetT2Helper.T2Configuration = new T2Configuration();
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Opens the dialog from the main window's menu and runs the action on it.
        /// </summary>
        private void Open(Action<Form> action)
        {
            TaskManager manager = new TaskManager();
            manager.Show();
            bool opened = false;
            // The callback runs on the dialog that the menu click raises. The assertion after it
            // fails if no dialog appeared.
            Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(manager, "通讯配置ToolStripMenuItem").PerformClick(), dialog =>
            {
                opened = true;
                action(dialog);
            });
            Assert.True(opened);
        }

        private static string[] Servers(Form dialog)
        {
            return Ui.Get<ComboBox>(dialog, "cboSvrlist").Items.Cast<string>().ToArray();
        }

        private void AddServer(Form dialog, string ip, string port)
        {
            Ui.Set(dialog, "txtIP", ip);
            Ui.Set(dialog, "txtPort", port);
            Ui.Click(dialog, "btnAddServer");
        }

        [Fact]
        public void OkWritesTheRecordFileAndTheNextOpeningShowsTheSavedServers()
        {
            Open(dialog =>
            {
                Assert.Equal(new[] { "T2设置" }, Ui.Get<TabControl>(dialog, "tabT2Config").TabPages.Cast<TabPage>().Select(p => p.Text));
                TextBox ip = Ui.Get<TextBox>(dialog, "txtIP");
                // 256 is above 255, so the address box turns red, and a port containing a letter
                // does the same.
                ip.Text = "127.0.0.256";
                Assert.Equal(Color.Red, ip.ForeColor);
                Ui.Set(dialog, "txtPort", "8001x");
                Assert.Equal(Color.Red, Ui.Get<TextBox>(dialog, "txtPort").ForeColor);

                AddServer(dialog, "127.0.0.1", "8001");
                AddServer(dialog, "127.0.0.1", "8002");
                AddServer(dialog, "127.0.0.1", "8003");
                // The valid addresses typed since then restore the black text.
                Assert.Equal(Color.Black, ip.ForeColor);
                // Each added server goes to the top, so the newest comes first. Removing index 1
                // then drops 8002.
                Assert.Equal(new[] { "127.0.0.1:8003", "127.0.0.1:8002", "127.0.0.1:8001" }, Servers(dialog));
                Ui.Get<ComboBox>(dialog, "cboSvrlist").SelectedIndex = 1;
                Ui.Click(dialog, "btnDeleteAddr");
                Assert.Equal(new[] { "127.0.0.1:8003", "127.0.0.1:8001" }, Servers(dialog));

                Ui.Get<CheckBox>(dialog, "chkAutoReconnect").Checked = true;
                Ui.Get<CheckBox>(dialog, "chkUseProxy").Checked = true;
                // Index 2 of the proxy types is saved as socks5.
                Ui.Get<ComboBox>(dialog, "cboProxyType").SelectedIndex = 2;
                Ui.Set(dialog, "txtProxyIP", "127.0.0.1");
                Ui.Set(dialog, "txtProxyPort", "1080");
                Ui.Set(dialog, "txtProxyUsername", "guest");
                Ui.Set(dialog, "txtProxyPwd", "secret");
                Ui.Click(dialog, "btnOK");
            });

            XmlDocument xml = new XmlDocument();
            xml.Load(record);
            Assert.Equal(new[] { "127.0.0.1:8003", "127.0.0.1:8001" },
                xml.SelectNodes("//t2sdk/serverlist/server").Cast<XmlNode>().Select(p => p.InnerText));
            Assert.Equal("127.0.0.1", xml.SelectSingleNode("//t2sdk/lastIP").InnerText);
            Assert.Equal("8003", xml.SelectSingleNode("//t2sdk/lastPort").InnerText);
            Assert.Equal("1", xml.SelectSingleNode("//t2sdk/auto_reconnect").InnerText);
            Assert.Equal("socks5", xml.SelectSingleNode("//proxy/proxyType").InnerText);
            Assert.Equal("1080", xml.SelectSingleNode("//proxy/proxyPort").InnerText);
            string password = xml.SelectSingleNode("//proxy/proxyPassword").InnerText;
            // The saved password is the Base64 DES text of the typed one, computed here with the
            // same encoder.
            Assert.Equal(DESCryptoService.Encode("secret"), password);
            Assert.NotEqual("secret", password);
            Assert.Equal("127.0.0.1:8003", T2Helper.GetT2Helper.T2Configuration.Server);

            // A configured server that the record does not list heads the list and fills the boxes.
            T2Helper.GetT2Helper.T2Configuration.Server = "127.0.0.1:9000";
            byte[] saved = File.ReadAllBytes(record);
            Open(dialog =>
            {
                Assert.Equal(new[] { "127.0.0.1:9000", "127.0.0.1:8003", "127.0.0.1:8001" }, Servers(dialog));
                Assert.Equal("9000", Ui.Get<TextBox>(dialog, "txtPort").Text);
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(dialog, "txtProxyIP").Text);
                AddServer(dialog, "127.0.0.1", "8009");
                Ui.Click(dialog, "btnCancel");
            });
            // Cancel writes nothing, so the record stays byte for byte as saved even though a
            // server was added.
            Assert.Equal(saved, File.ReadAllBytes(record));

            // The proxy port may be left empty.
            Open(dialog =>
            {
                Ui.Set(dialog, "txtProxyPort", "");
                Ui.Click(dialog, "btnOK");
            });
            xml.Load(record);
            // An empty port is saved as an empty element, which reads back as an empty string, and
            // the configured ProxyPort becomes 0.
            Assert.Equal("", xml.SelectSingleNode("//proxy/proxyPort").InnerText);
            Assert.Equal(0, T2Helper.GetT2Helper.T2Configuration.ProxyPort);
        }

        [Fact]
        public void LicenseFilesAreCopiedListedAndDeleted()
        {
            string source = Path.Combine(Path.GetTempPath(), "client.dat");
            File.WriteAllText(source, "licence");
            Open(dialog =>
            {
                Ui.Dialogs(() => Ui.Click(dialog, "btnAddNewLicense"), files =>
                {
                    // The file dialog is driven as a form: its combo box with empty text takes the
                    // path, and its Open button confirms.
                    files.Controls.OfType<ComboBox>().Single(p => p.Text == "").Text = source;
                    files.Controls.OfType<Button>().Single(p => p.Text == "Open").PerformClick();
                });
                // Adding copies the file from the temp folder into the licence folder and lists it
                // by file name.
                Assert.True(File.Exists(Path.Combine(licenseDir, "client.dat")));
                Assert.Equal(new[] { "client.dat" }, Ui.Get<ComboBox>(dialog, "cboLicenseFile").Items.Cast<string>());

                // The delete's dialogs go through Ui.Dialogs. Afterwards both the file and its
                // list entry are expected to be gone.
                Ui.Dialogs(() => Ui.Click(dialog, "btnDeleteLicense"));
                Assert.False(File.Exists(Path.Combine(licenseDir, "client.dat")));
                Assert.Empty(Ui.Get<ComboBox>(dialog, "cboLicenseFile").Items);
                dialog.Close();
            });
        }

        [Fact]
        public void TestRefusesAMalformedAddressAndReportsTheLicenceRefusal()
        {
            Open(dialog =>
            {
                // An address with only three parts is refused before any connection is tried.
                Ui.Set(dialog, "txtIP", "127.0.0");
                Ui.Set(dialog, "txtPort", "8001");
                Assert.Equal(new[] { "服务器地址或端口有误!" }, Ui.Dialogs(() => Ui.Click(dialog, "btnTest")));
                Ui.Set(dialog, "txtIP", "127.0.0.1");
                // With a valid address, the stub's Connect always returns its licence error, and
                // the dialog shows the stub's message after its own first line.
                string message = Ui.Dialogs(() => Ui.Click(dialog, "btnTest")).Single();
                Assert.StartsWith("连接服务器失败!\r\n许可证校验失败", message);
                dialog.Close();
            });
        }
    }
}
