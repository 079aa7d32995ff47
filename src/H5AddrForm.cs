/*
 * A dialog that edits one market-data server entry as a list of six strings in a fixed slot order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BraveTra.Mgr
{
    /// <summary>
    /// 编辑一个行情服务器地址：{ 名称, IP, 端口, 市场类型, 用户, 密码 }
    /// </summary>
    public partial class H5AddrForm : Form
    {
        private string marketType;

        public H5AddrForm(string marketType)
        {
            InitializeComponent();
            this.marketType = marketType;
        }

        /// <summary>
        /// The list must hold at least six items. Slot 3, the market type, is never shown, and the
        /// value passed to the constructor replaces it on save.
        /// </summary>
        public H5AddrForm(string marketType, List<string> item)
            : this(marketType)
        {
            txtName.Text = item[0];
            txtIP.Text = item[1];
            txtPort.Text = item[2];
            txtUser.Text = item[4];
            txtPassword.Text = item[5];
        }

        /// <summary>
        /// Stays null until OK is clicked, so read it only after an OK result.
        /// </summary>
        public List<string> ListItem { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The slot order here must match the indexes read by the editing constructor.
            ListItem = new List<string> { txtName.Text, txtIP.Text, txtPort.Text, marketType, txtUser.Text, txtPassword.Text };
            this.DialogResult = DialogResult.OK;
        }
    }
}
