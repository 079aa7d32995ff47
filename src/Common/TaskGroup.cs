namespace BraveTra.Common
{
    /// <summary>
    /// 任务组
    /// </summary>
    public class TaskGroup
    {
        /// <summary>
        /// 任务组ID
        /// </summary>
        public int GroupOrder { get; set; }
        /// <summary>
        /// 任务组名称
        /// </summary>
        public string GroupName { get; set; } = "";
        /// <summary>
        /// 调度器IP地址
        /// </summary>
        public string SchedulerIpAddr { get; set; } = "";
        /// <summary>
        /// 调度器端口
        /// </summary>
        public int SchedulerPort { get; set; }
        /// <summary>
        /// 任务组配置
        /// </summary>
        public TaskGroupConfigContent TaskGroupConfigContent { get; set; } = new TaskGroupConfigContent();
    }

    /// <summary>
    /// 任务组配置内容
    /// </summary>
    public class TaskGroupConfigContent
    {
        /// <summary>
        /// 调度器是否自动调度
        /// </summary>
        public bool IsAutoScheduleTask { get; set; }
        /// <summary>
        /// 任务执行失败后是否重试执行
        /// </summary>
        public bool IsTaskRunFailRetry { get; set; }
        /// <summary>
        /// 任务执行失败后重试间隔时间，单位:秒
        /// </summary>
        public int RetryStartTaskInterval { get; set; } = 60;
    }
}
