/*
 * Queries task run records from the server by task group ID, task ID, begin time and execution
 * date, and shows them in a read-only grid. The query button, also triggered by Enter, parses the
 * filters, calls CallServerService.QueryTaskRecord and binds a freshly built DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class TaskRunRecord : Form
    {
        public TaskRunRecord()
        {
            InitializeComponent();
            // Pressing Enter in any filter box runs the query.
            this.AcceptButton = btnQuery;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank filter is passed as 0, and so is an unchecked date picker. A checked
                // date is sent as its yyyyMMdd text read as an integer. Non-numeric text makes
                // int.Parse throw, and the catch below reports it.
                List<Tjc_tran_gettaskstatusOut> tranResult = CallServerService.QueryTaskRecord((txtTaskGroupOrder.Text.Trim() == "" ? 0 : int.Parse(txtTaskGroupOrder.Text)), (txtTaskOrder.Text.Trim() == "" ? 0 : int.Parse(txtTaskOrder.Text)), (txtBeginTime.Text.Trim() == "" ? 0 : int.Parse(txtBeginTime.Text)), (dtpExeDate.Checked ? int.Parse(dtpExeDate.Value.ToString("yyyyMMdd")) : 0));
                DataTable table = new DataTable();
                table.Columns.Add("任务组ID");
                table.Columns.Add("任务ID");
                table.Columns.Add("起始时间");
                table.Columns.Add("结束时间");
                table.Columns.Add("最后执行日期");
                table.Columns.Add("最后执行时间");
                table.Columns.Add("成功次数");
                foreach (var item in tranResult)
                {
                    DataRow r = table.Rows.Add();
                    r["任务组ID"] = item.TaskgroupId;
                    r["任务ID"] = item.TrantaskId;
                    r["起始时间"] = item.BeginTime;
                    r["结束时间"] = item.EndTime;
                    r["最后执行日期"] = item.LastexecDate;
                    r["最后执行时间"] = item.LastexecTime;
                    r["成功次数"] = item.SuccTimes;
                }
                // Replacing DataSource discards the previous result, so each query shows only its
                // own rows.
                dgvTaskRecord.DataSource = table;
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message, "提示");
            }
        }
    }
}
