/*
 * Sample task deriving from TaskBase; GetTaskConfig returns a fixed XML string of task parameters.
 */
using BraveTra.Common;

namespace DemoTask
{
    /// <summary>
    /// 示例任务：行情文件下载
    /// </summary>
    public class DemoTask : TaskBase
    {
        public override string GetTaskConfig()
        {
            return "<TaskConfig><SourceDir>/data/market</SourceDir><RetryTimes>3</RetryTimes></TaskConfig>";
        }
    }
}
