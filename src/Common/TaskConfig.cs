namespace BraveTra.Common
{
    /// <summary>
    /// 任务配置
    /// </summary>
    public class TaskConfig
    {
        /// <summary>
        /// 任务组ID
        /// </summary>
        public int TaskGroupOrder { get; set; }
        /// <summary>
        /// 任务组名称
        /// </summary>
        public string TaskGroupName { get; set; }
        /// <summary>
        /// 任务ID
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// Task库名
        /// </summary>
        public string TaskDllName { get; set; }
        /// <summary>
        /// Task类名
        /// </summary>
        public string TaskClassName { get; set; }
        /// <summary>
        /// 任务备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 任务参数
        /// </summary>
        public string TaskConfigContent { get; set; }
        /// <summary>
        /// 调度策略
        /// </summary>
        public TaskSchedulePolicy TaskSchedulePolicy { get; set; }
        /// <summary>
        /// 任务状态
        /// </summary>
        public TaskRunStatus TaskRunStatus { get; set; }
        /// <summary>
        /// 进度
        /// </summary>
        public string TaskRunProcess { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public int ProcessId { get; set; }
    }
}
