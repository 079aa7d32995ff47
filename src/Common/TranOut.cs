/*
 * Two plain data shapes: one entry in a preset task catalogue, carrying an ID, a name and the DLL
 * and class names that identify the task's code, and one run record tying a task to its task group
 * with integer times, dates and a success count.
 */
namespace BraveTra.Common
{
    /// <summary>
    /// 预置任务目录中的一项
    /// </summary>
    public class Tpub_tran_gettaskclistOut
    {
        public int TrantaskId { get; set; }
        public string TrantaskName { get; set; }
        public string TrantaskDllname { get; set; }
        public string TrantaskClassname { get; set; }
    }

    /// <summary>
    /// 任务运行记录
    /// </summary>
    public class Tjc_tran_gettaskstatusOut
    {
        public int TaskgroupId { get; set; }
        public int TrantaskId { get; set; }
        public int BeginTime { get; set; }
        public int EndTime { get; set; }
        public int LastexecDate { get; set; }
        public int LastexecTime { get; set; }
        public int SuccTimes { get; set; }
    }
}
