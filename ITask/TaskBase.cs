namespace BraveTra.Common
{
    /// <summary>
    /// 任务库的基类：任务库中派生于它的公共类即为一个任务
    /// </summary>
    public abstract class TaskBase
    {
        /// <summary>
        /// 任务参数
        /// </summary>
        public abstract string GetTaskConfig();
    }
}
