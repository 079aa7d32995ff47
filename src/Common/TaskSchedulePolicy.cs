using System;
using System.Collections.Generic;
using System.Globalization;

namespace BraveTra.Common
{
    /// <summary>
    /// 任务调度策略
    /// </summary>
    public class TaskSchedulePolicy
    {
        /// <summary>
        /// 执行策略
        /// </summary>
        public RunPolicy RunPolicy { get; set; }
        /// <summary>
        /// 运行模式
        /// </summary>
        public RunStyle RunStyle { get; set; }
        /// <summary>
        /// 运行时间段
        /// </summary>
        public List<CronTimeRange> CronTimeRangeList { get; set; }
        /// <summary>
        /// 运行成功后间隔时间，单位:秒
        /// </summary>
        public int SuccessRunInterval { get; set; } = 600;
        /// <summary>
        /// 运行失败后间隔时间，单位:秒
        /// </summary>
        public int FailureRunInterval { get; set; } = 60;

        /// <summary>
        /// 时间段
        /// </summary>
        public class CronTimeRange
        {
            // The parameter names match the JSON property names, so Json.NET rebuilds a range
            // through this constructor.
            public CronTimeRange(CronTime beginCron, CronTime endCron)
            {
                BeginCron = beginCron;
                EndCron = endCron;
            }

            public CronTime BeginCron { get; set; }
            public CronTime EndCron { get; set; }
        }
    }

    /// <summary>
    /// 时间点，格式HHmmss
    /// </summary>
    public class CronTime
    {
        public CronTime(string stringTime)
        {
            StringTime = stringTime;
        }

        public string StringTime { get; set; }
    }

    public static class Time
    {
        /// <summary>
        /// 验证是否为HHmmss格式的时间
        /// </summary>
        public static bool ValidateStringTime(string stringTime)
        {
            DateTime time;
            return DateTime.TryParseExact(stringTime, "HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }
    }
}
