/*
 * Dialog for adding an operator: btnSave_Click checks the typed number and name, calls
 * CallServerService.AddOperator, reports the outcome in a message box and closes only after a
 * successful insert.
 */
using System;
using System.Windows.Forms;

namespace BraveTra.Mgr
{
    public partial class AddPermission : Form
    {
        public AddPermission()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新增操作员：编号须为数字且未被使用
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int operatorNo;
                // TryParse fails for blank, non-numeric or out-of-range input such as "12a"; a
                // name of only spaces also counts as missing.
                if (!int.TryParse(txtOperatorNo.Text.Trim(), out operatorNo) || txtOperatorName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入操作员编号(数字)和名称!", "提示");
                    return;
                }
                // False means no row was inserted, which AddOperator's ON CONFLICT DO NOTHING
                // gives for a number already in use.
                if (!CallServerService.AddOperator(operatorNo, txtOperatorName.Text.Trim()))
                {
                    MessageBox.Show(string.Format("操作员编号{0}已存在!", operatorNo), "提示");
                    return;
                }
                MessageBox.Show(string.Format("新增操作员{0}成功!", operatorNo), "提示");
                // Reached only on success, so after an error the user can correct the fields in
                // place.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常:" + ex.Message, "错误提示");
            }
        }
    }
}
