/*
 * Exercises the run-record and operation-record query windows, adding an operator, and granting
 * task groups, each on a freshly reset database. Query clicks a form's query button and flattens
 * each grid row into the chosen columns joined by slashes, so a whole result compares as one
 * string array. Filters typed into the forms stay in their boxes between queries, so each query
 * narrows or widens the one before it. Dispose closes whatever windows a test leaves open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// 查询任务记录, 查询操作记录, 新增操作员权限 and 任务组权限配置.
    /// </summary>
    public class RecordPermissionTests : IDisposable
    {
        public RecordPermissionTests()
        {
            Ui.ResetDb();
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        private static string[] Query(Form form, string button, string grid, string[] columns)
        {
            Ui.Click(form, button);
            return Ui.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("/", columns.Select(c => r.Cells[c].Value.ToString()))).ToArray();
        }

        [Fact]
        public void TaskRunRecordShowsExactlyTheMatchingRuns()
        {
            Ui.Sql(@"INSERT INTO tjc_taskstatus VALUES (1, 101, 90000, 93000, 20261201, 93000, 1), (1, 102, 90000, 91000, 20261202, 91000, 2),
                (2, 201, 100000, 110000, 20261201, 110000, 3), (1, 101, 100000, 101000, 20261202, 101000, 4)");
            TaskRunRecord form = new TaskRunRecord();
            form.Show();
            string[] columns = { "任务组ID", "任务ID", "起始时间", "最后执行日期" };
            DateTimePicker date = Ui.Get<DateTimePicker>(form, "dtpExeDate");

            Assert.Equal(4, Query(form, "btnQuery", "dgvTaskRecord", columns).Length);
            Ui.Set(form, "txtTaskGroupOrder", "1");
            Ui.Set(form, "txtTaskOrder", "101");
            // Group 1 and task 101 keep the first and fourth runs. The first, with begin time
            // 90000 and date 20261201, becomes "1/101/90000/20261201".
            Assert.Equal(new[] { "1/101/90000/20261201", "1/101/100000/20261202" }, Query(form, "btnQuery", "dgvTaskRecord", columns));
            Ui.Set(form, "txtBeginTime", "100000");
            // Begin time 100000 then drops the first run, whose begin time is 90000.
            Assert.Equal(new[] { "1/101/100000/20261202" }, Query(form, "btnQuery", "dgvTaskRecord", columns));
            Ui.Set(form, "txtTaskGroupOrder", "");
            Ui.Set(form, "txtTaskOrder", "");
            date.Value = new DateTime(2026, 12, 1);
            date.Checked = true;
            // Group and task are cleared, but begin time 100000 is still set. The checked date
            // 2026-12-01 therefore keeps only group 2's run, because the first run shares that
            // date but begins at 90000.
            Assert.Equal(new[] { "2/201/100000/20261201" }, Query(form, "btnQuery", "dgvTaskRecord", columns));

            Ui.Set(form, "txtTaskOrder", "abc");
            // A non-numeric task order is expected to produce exactly one error dialog rather than
            // an exception out of the click.
            Assert.StartsWith("查询异常:", Ui.Dialogs(() => Ui.Click(form, "btnQuery")).Single());
        }

        [Fact]
        public void OperationRecordShowsTheRecordsAndTheLogoutFilteredAsAsked()
        {
            CallServerService.AddOperatorOptionRecord(1, 1, 101, "行情组", "行情下载", "10.0.0.5", "pc1", "执行任务");
            CallServerService.AddOperatorOptionRecord(1, 2, 201, "清算组", "日终清算", "10.0.0.5", "pc1", "停止任务");
            Ui.Sql("INSERT INTO toperator VALUES (2, '李四', FALSE)");
            Util.UserLogout("2");
            // Moving the stop record to 20260101 lets the date filter below tell it apart from the
            // other two records.
            Ui.Sql("UPDATE toperation_record SET oper_date = 20260101 WHERE operation = '停止任务'");
            OperationRecord form = new OperationRecord();
            form.Show();
            string[] columns = { "操作员", "任务组ID", "任务ID", "操作" };

            // The logout by operator 2 is listed with group and task both 0.
            Assert.Equal(new[] { "1/1/101/执行任务", "1/2/201/停止任务", "2/0/0/退出登录" }, Query(form, "btnQuery", "dgvOperationRecord", columns));
            Ui.Set(form, "txtOperatorNo", "1");
            Assert.Equal(new[] { "1/1/101/执行任务", "1/2/201/停止任务" }, Query(form, "btnQuery", "dgvOperationRecord", columns));
            Ui.Set(form, "txtTaskGroupOrder", "2");
            Assert.Equal(new[] { "1/2/201/停止任务" }, Query(form, "btnQuery", "dgvOperationRecord", columns));
            Ui.Set(form, "txtOperatorNo", "");
            Ui.Set(form, "txtTaskGroupOrder", "");
            // Checking the date box without changing its date keeps the execute and logout records
            // and drops the stop record dated 20260101.
            Ui.Get<DateTimePicker>(form, "dtpOperDate").Checked = true;
            Assert.Equal(new[] { "1/1/101/执行任务", "2/0/0/退出登录" }, Query(form, "btnQuery", "dgvOperationRecord", columns));
        }

        [Fact]
        public void AddPermissionAddsAnOperatorAndRefusesABlankOrUsedNumber()
        {
            AddPermission form = new AddPermission();
            form.Show();
            Ui.Set(form, "txtOperatorName", "张三");
            // With only a name filled in, saving is refused. Number 1 already exists after the
            // reset, and number 7 is new.
            Assert.Equal(new[] { "请输入操作员编号(数字)和名称!" }, Ui.Dialogs(() => Ui.Click(form, "btnSave")));
            Ui.Set(form, "txtOperatorNo", "1");
            Assert.Equal(new[] { "操作员编号1已存在!" }, Ui.Dialogs(() => Ui.Click(form, "btnSave")));
            Ui.Set(form, "txtOperatorNo", "7");
            Assert.Equal(new[] { "新增操作员7成功!" }, Ui.Dialogs(() => Ui.Click(form, "btnSave")));
            Assert.Equal("张三", Ui.Sql("SELECT operator_name FROM toperator WHERE operator_no = 7"));
            Assert.False(form.Visible);
        }

        [Fact]
        public void SuperUserGrantsGroupsThatTheOperatorThenSeesAlone()
        {
            // Operator 7 is inserted as not a super administrator, so the grant below is its only
            // source of groups.
            Ui.Sql("INSERT INTO ttaskgroup VALUES (3, '风控组', '127.0.0.1', 19103, ''); INSERT INTO toperator VALUES (7, '张三', FALSE)");
            TaskConfigForm config = new TaskConfigForm();
            config.Show();
            Ui.Get<ToolStripButton>(config, "tsbAddUserPerm").PerformClick();
            TaskGroupPermission permission = Ui.Open<TaskGroupPermission>();
            ComboBox operators = Ui.Get<ComboBox>(permission, "cmbOperator");
            // The operator box holds number/name pairs, so operator 7's index is looked up by its
            // key.
            operators.SelectedIndex = operators.Items.Cast<KeyValuePair<int, string>>().ToList().FindIndex(p => p.Key == 7);
            CheckedListBox groups = Ui.Get<CheckedListBox>(permission, "clbTaskGroup");
            Assert.Empty(groups.CheckedIndices);
            // Items 0 and 2 stand for groups 1 and 3, the only groups the window started as
            // operator 7 then shows.
            groups.SetItemChecked(0, true);
            groups.SetItemChecked(2, true);
            Assert.Equal(new[] { "保存成功!" }, Ui.Dialogs(() => Ui.Click(permission, "btnSave")));

            string[] nodes = null;
            // Main runs as operator 7 and hands its window to the callback, which records the
            // group nodes and closes it.
            Ui.Dialogs(() => typeof(TaskManager).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "7" } }), form =>
            {
                nodes = Ui.Get<TreeView>(form, "treeViewGroup").Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { "1-行情组(未连接)", "3-风控组(未连接)" }, nodes);
            // Group 1 is the only granted group with tasks, so operator 7 gets 101 and 102.
            Assert.Equal(new[] { 101, 102 }, CallServerService.LoadTask(7, 0).Select(p => p.Order));

            // This window opens after the start as operator 7, and the test expects the permission
            // button to be refused for that operator.
            config = new TaskConfigForm();
            config.Show();
            Assert.Equal(new[] { "7不是超级管理员,没有分配任务组权限!" },
                Ui.Dialogs(() => Ui.Get<ToolStripButton>(config, "tsbAddUserPerm").PerformClick()));
        }
    }
}
