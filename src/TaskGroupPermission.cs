/*
 * Lets an administrator choose an operator and tick the task groups that operator may see. OnLoad
 * fills the checked list from every group and binds the operator combo box. Choosing an operator
 * loads that operator's visible groups and ticks the matching rows. Save maps the ticked rows back
 * to GroupOrder values and sends them to the server. Both handlers rely on row i of clbTaskGroup
 * matching taskGroupList[i].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class TaskGroupPermission : Form
    {
        /// <summary>
        /// 全部任务组，与clbTaskGroup的项一一对应
        /// </summary>
        private List<TaskGroup> taskGroupList;

        public TaskGroupPermission()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // 当前操作员为超级管理员，可见全部任务组
                taskGroupList = CallServerService.LoadTaskGroup(int.Parse(Util.User), 0);
                foreach (TaskGroup group in taskGroupList)
                {
                    clbTaskGroup.Items.Add(string.Format("{0}-{1}", group.GroupOrder, group.GroupName));
                }
                cmbOperator.DisplayMember = "Value";
                cmbOperator.ValueMember = "Key";
                // DataSource is assigned last because binding can raise SelectedIndexChanged,
                // which reads taskGroupList, so that list must already be filled. The items must
                // be KeyValuePair<int, string>, because SelectedOperator casts to that type.
                cmbOperator.DataSource = CallServerService.LoadOperator();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 勾选所选操作员可见的任务组
        /// </summary>
        private void cmbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no operators were loaded.
            if (cmbOperator.SelectedItem == null)
                return;
            List<int> visible = CallServerService.LoadTaskGroup(SelectedOperator, 0).Select(p => p.GroupOrder).ToList();
            for (int i = 0; i < taskGroupList.Count; i++)
            {
                // Compares by GroupOrder, not by object. A group is ticked only if the operator's
                // list contains its id.
                clbTaskGroup.SetItemChecked(i, visible.Contains(taskGroupList[i].GroupOrder));
            }
        }

        private int SelectedOperator
        {
            // Throws InvalidCastException if the bound items are not KeyValuePair<int, string>.
            get { return ((KeyValuePair<int, string>)cmbOperator.SelectedItem).Key; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbOperator.SelectedItem == null)
                    return;
                // CheckedIndices are row positions. With orders 5, 9 and 12 and rows 0 and 2
                // ticked, this gives [5, 12]. With nothing ticked, an empty list is sent.
                List<int> groups = clbTaskGroup.CheckedIndices.Cast<int>().Select(i => taskGroupList[i].GroupOrder).ToList();
                CallServerService.SetOperatorGroup(SelectedOperator, groups);
                MessageBox.Show("保存成功!", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常:" + ex.Message, "错误提示");
            }
        }
    }
}
