/*
 * A query form that fetches operation records filtered by operator, task group and date, and binds
 * the result straight to the grid.
 */
using System;
using System.Windows.Forms;

namespace BraveTra.Mgr
{
    public partial class OperationRecord : Form
    {
        public OperationRecord()
        {
            InitializeComponent();
            this.AcceptButton = btnQuery;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Non-numeric text makes int.Parse throw. The catch then shows the message, and the
            // grid keeps its previous contents. A checked date is sent as a yyyyMMdd integer.
            try
            {
                // Blank fields and an unchecked date are sent as 0, meaning no filter.
                dgvOperationRecord.DataSource = CallServerService.QueryOperationRecord(
                    (txtOperatorNo.Text.Trim() == "" ? 0 : int.Parse(txtOperatorNo.Text)),
                    (txtTaskGroupOrder.Text.Trim() == "" ? 0 : int.Parse(txtTaskGroupOrder.Text)),
                    (dtpOperDate.Checked ? int.Parse(dtpOperDate.Value.ToString("yyyyMMdd")) : 0));
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message, "提示");
            }
        }
    }
}
