/*
 * A query dialog that filters the task list passed to its constructor and hands the matches back
 * through filterTaskShowHandler, then closes. Each click builds a new list with LINQ, so the
 * source list is never changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class FilterShowForm : Form
    {
        /// <summary>
        /// 接收过滤结果
        /// </summary>
        public delegate void FilterTaskShowHandler(List<TaskConfig> taskList);
        public FilterTaskShowHandler filterTaskShowHandler;

        private List<TaskConfig> taskList;

        public FilterShowForm(List<TaskConfig> taskList)
        {
            InitializeComponent();
            this.AcceptButton = btnQuery;
            // A null list is replaced by an empty one, so the query never dereferences null and
            // simply returns no matches.
            this.taskList = taskList ?? new List<TaskConfig>();
        }

        /// <summary>
        /// 按任务组ID、任务ID和任务名称过滤，空白条件不过滤，名称为包含匹配
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string groupOrder = txtTaskGroupOrder.Text.Trim();
            string order = txtTaskOrder.Text.Trim();
            string name = txtTaskName.Text.Trim();
            // An ID matches only when its ToString text equals the trimmed input exactly, with no
            // numeric parsing. A name matches as an ordinal, case-sensitive substring, and a null
            // name counts as empty.
            List<TaskConfig> result = taskList.Where(p => (groupOrder == "" || p.TaskGroupOrder.ToString() == groupOrder)
                && (order == "" || p.Order.ToString() == order)
                && (name == "" || (p.TaskName ?? "").Contains(name))).ToList();

            // With no handler attached, the result is discarded and the form still closes.
            if (filterTaskShowHandler != null) filterTaskShowHandler(result);
            this.Close();
        }
    }
}
