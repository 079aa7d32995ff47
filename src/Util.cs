/*
 * Holds static state shared by the manager's forms: the current operator id, the operation type,
 * the groups the operator can see and the loaded tasks. It also provides helpers that find a task
 * in that cache, copy one TaskConfig onto another, and record a logout on the server.
 */
using System.Collections.Generic;
using System.Linq;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    /// <summary>
    /// 当前操作员与缓存的任务组、任务
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 操作员编号，必须为数字
        /// </summary>
        public static string User;

        /// <summary>
        /// 当前操作类型：配置任务或监控任务
        /// </summary>
        public static UserOperationType UserOperationType;

        /// <summary>
        /// 操作员可见的任务组
        /// </summary>
        public static List<TaskGroup> TaskGroupList = new List<TaskGroup>();

        /// <summary>
        /// 已加载的任务
        /// </summary>
        public static List<TaskConfig> TaskList;

        /// <summary>
        /// 按任务组ID和任务ID查找缓存的任务，找不到时返回null
        /// </summary>
        public static TaskConfig GetTaskFromList(TaskConfig task)
        {
            // TaskList stays null until it is assigned, and a lookup then returns null instead of
            // throwing.
            if (TaskList == null)
                return null;
            // Matches on the pair of group id and task id, and returns the first match if there
            // are duplicates.
            return TaskList.FirstOrDefault(p => p.TaskGroupOrder == task.TaskGroupOrder && p.Order == task.Order);
        }

        /// <summary>
        /// 用source的各项更新target
        /// </summary>
        public static void UpdateTask(TaskConfig target, TaskConfig source)
        {
            // Copies every property onto the existing object instead of replacing it, so anyone
            // holding target sees the new values.
            target.TaskGroupOrder = source.TaskGroupOrder;
            target.TaskGroupName = source.TaskGroupName;
            target.Order = source.Order;
            target.TaskName = source.TaskName;
            target.Enabled = source.Enabled;
            target.TaskDllName = source.TaskDllName;
            target.TaskClassName = source.TaskClassName;
            target.Remark = source.Remark;
            target.TaskConfigContent = source.TaskConfigContent;
            target.TaskSchedulePolicy = source.TaskSchedulePolicy;
            target.TaskRunStatus = source.TaskRunStatus;
            target.TaskRunProcess = source.TaskRunProcess;
            target.ProcessId = source.ProcessId;
        }

        /// <summary>
        /// 操作员退出，写操作记录
        /// </summary>
        public static void UserLogout(string user)
        {
            // user must be numeric, because int.Parse throws otherwise. The record sends zeros and
            // empty strings for the other fields, plus this machine's IP address and name.
            CallServerService.AddOperatorOptionRecord(int.Parse(user), 0, 0, "", "",
                Utility.ComputerIpAddress, Utility.ComputerName, "退出登录");
        }
    }
}
