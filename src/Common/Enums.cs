/*
 * Enumerations shared by the program, several tagged with Chinese DescriptionAttribute texts for
 * display, and EnumExtension, which converts between an enum value and that text by reflection.
 * DescToEnum compares texts produced by EnumToDesc, so if two members share a text it returns the
 * first.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BraveTra.Common
{
    /// <summary>
    /// 执行策略
    /// </summary>
    public enum RunPolicy
    {
        [Description("单次执行")]
        RunOnceDaily,
        [Description("连续执行")]
        RunKeepRunning
    }

    /// <summary>
    /// 运行模式
    /// </summary>
    public enum RunStyle
    {
        [Description("时间范围运行")]
        TimeRange,
        [Description("时间间隔运行")]
        TimeInterval
    }

    /// <summary>
    /// 用户操作类型：配置任务(连接数据库)或监控任务(连接调度器)
    /// </summary>
    public enum UserOperationType
    {
        ConnectService,
        ConnectScheduler
    }

    /// <summary>
    /// 窗口操作方式：新增、编辑、只读
    /// </summary>
    public enum ObjectOperation
    {
        Create,
        Edit,
        Read
    }

    /// <summary>
    /// 任务运行状态
    /// </summary>
    public enum TaskRunStatus
    {
        [Description("停止")]
        Stop,
        [Description("运行中")]
        Running,
        [Description("已完成")]
        Completed
    }

    public static class EnumExtension
    {
        /// <summary>
        /// 取枚举值的中文描述，没有描述时取名称
        /// </summary>
        public static string EnumToDesc(this Enum value)
        {
            // A value with no named member, e.g. (TaskRunStatus)5, gives "5", finds no field and
            // so returns "5".
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attr = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
            // Members without a description fall back to their name, e.g. ConnectService.
            return attr == null ? value.ToString() : attr.Description;
        }

        /// <summary>
        /// 由中文描述取枚举值，找不到时返回value
        /// </summary>
        public static T DescToEnum<T>(this Enum value, string desc)
        {
            // T must be an enum type; the receiver value only serves as the fallback, e.g.
            // RunStyle.TimeRange.DescToEnum<RunStyle>("时间间隔运行") gives TimeInterval, and an unknown
            // text gives TimeRange.
            foreach (Enum item in Enum.GetValues(typeof(T)))
            {
                if (item.EnumToDesc() == desc)
                    return (T)(object)item;
            }
            return (T)(object)value;
        }
    }
}
