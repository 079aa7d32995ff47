/*
 * Builds and parses the packets exchanged with the scheduler: each carries an integer function
 * number and a dictionary of named fields serialized to UTF-8 JSON. The enums give the function
 * numbers and the string values placed in fields, and each subclass only fixes the function number
 * and field keys for one message kind, leaving the encoding to DataPacker.ToBytes. On receipt the
 * 8-byte header is consumed by HSSocket, so the static unpack methods take just the JSON body and
 * return the dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 功能号
    /// </summary>
    public enum HSSocketFunId
    {
        /// <summary>
        /// Numbering starts at 1, so the members that follow are 2 through 8; these integers are
        /// the function numbers on the wire.
        /// </summary>
        Connection = 1,
        Disconnection,
        ReportStatus,
        ReportTaskStatus,
        ControlTaskStatus,
        StartAllTask,
        StopAllTask,
        StopGroupAllTask
    }

    public enum HSSocketType
    {
        Connection
    }

    /// <summary>
    /// 任务状态汇报类型
    /// </summary>
    public enum ReportTaskStatusType
    {
        /// <summary>
        /// Packers send member names via ToString(), e.g. "TaskModifyStatus", not numbers, so
        /// renaming a member changes the protocol.
        /// </summary>
        TaskAllStatus,
        TaskModifyStatus,
        TaskSingleStatus
    }

    /// <summary>
    /// 状态信息类型
    /// </summary>
    public enum ReportStatuType
    {
        General,
        Task,
        SingleTaskRunProcess,
        SingleTaskCompleted,
        SingleTaskStopProcess
    }

    /// <summary>
    /// 任务控制类型
    /// </summary>
    public enum ControlTaskStatusType
    {
        Start,
        Stop,
        EnableTask,
        DisableTask
    }

    /// <summary>
    /// 数据包：int32 包体长度、int32 功能号、UTF-8 JSON包体(键值对)
    /// </summary>
    public class DataPacker
    {
        private readonly int funcId;
        private readonly Dictionary<string, object> fields;

        public DataPacker(int funcId, Dictionary<string, object> fields)
        {
            this.funcId = funcId;
            // A null dictionary is replaced so ToBytes always has a body; an empty one serializes
            // to "{}", 2 bytes.
            this.fields = fields ?? new Dictionary<string, object>();
        }

        public byte[] ToBytes()
        {
            // Example: fields {"a":1} serialize to {"a":1}, 7 bytes, giving a 15-byte packet: 4
            // bytes of length 7, 4 bytes of function number, then the body.
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(fields));
            MemoryStream stream = new MemoryStream();
            // BitConverter writes in the machine's byte order, so both ends must share it; the
            // length counts only the body, not the 8 header bytes.
            stream.Write(BitConverter.GetBytes(body.Length), 0, 4);
            stream.Write(BitConverter.GetBytes(funcId), 0, 4);
            stream.Write(body, 0, body.Length);
            return stream.ToArray();
        }

        public static Dictionary<string, object> Unpacker(byte[] body)
        {
            // Expects only the body, without the header; numbers and nested values come back as
            // Json.NET's own object types, so callers convert them.
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(body));
        }
    }

    /// <summary>
    /// 连接请求
    /// </summary>
    public class ConnectDataPacker : DataPacker
    {
        /// <summary>
        /// Shares the Connection function number with ReplyDataPacker; the two are told apart by
        /// their field key.
        /// </summary>
        public ConnectDataPacker(string socketType)
            : base((int)HSSocketFunId.Connection, new Dictionary<string, object> { { "类型", socketType } })
        {
        }
    }

    /// <summary>
    /// 连接应答，应答状态"0"为成功
    /// </summary>
    public class ReplyDataPacker : DataPacker
    {
        public ReplyDataPacker(string replyStatus)
            : base((int)HSSocketFunId.Connection, new Dictionary<string, object> { { "应答状态", replyStatus } })
        {
        }

        public static Dictionary<string, object> UnpackerToReply(byte[] body)
        {
            // Decodes exactly as Unpacker does; which keys are present depends on the packet
            // actually received.
            return Unpacker(body);
        }
    }

    /// <summary>
    /// 任务状态请求与汇报：汇报内容为任务(列表)的JSON
    /// </summary>
    public class TaskStatusDataPacker : DataPacker
    {
        public TaskStatusDataPacker(ReportTaskStatusType reportType, string content)
            : base((int)HSSocketFunId.ReportTaskStatus, new Dictionary<string, object> { { "汇报类型", reportType.ToString() }, { "汇报内容", content } })
        {
        }

        public static Dictionary<string, object> UnpackerToAllTaskStatus(byte[] body)
        {
            return Unpacker(body);
        }
    }

    /// <summary>
    /// 调度器状态信息
    /// </summary>
    public class ReportStatuDataPacker : DataPacker
    {
        public ReportStatuDataPacker(ReportStatuType reportType, string id, string statusInfo)
            : base((int)HSSocketFunId.ReportStatus, new Dictionary<string, object> { { "类型", reportType.ToString() }, { "ID", id }, { "状态信息", statusInfo } })
        {
        }

        public static Dictionary<string, object> UnpackerToReportStatu(byte[] body)
        {
            return Unpacker(body);
        }
    }

    /// <summary>
    /// 任务控制：任务为TaskConfig的JSON
    /// </summary>
    public class CtrlTaskStatusDataPacker : DataPacker
    {
        /// <summary>
        /// The DateTime goes into the dictionary as an object and Json.NET writes it as a date
        /// string in the body.
        /// </summary>
        public CtrlTaskStatusDataPacker(DateTime time, string taskJson, ControlTaskStatusType ctrlType, string status)
            : base((int)HSSocketFunId.ControlTaskStatus, new Dictionary<string, object> { { "时间", time }, { "任务", taskJson }, { "控制类型", ctrlType.ToString() }, { "状态", status } })
        {
        }
    }

    /// <summary>
    /// 任务组操作(启动/停止所有任务)
    /// </summary>
    public class TaskDataPacker : DataPacker
    {
        /// <summary>
        /// The function number is chosen by the caller, e.g. (int)HSSocketFunId.StartAllTask, which
        /// is 6.
        /// </summary>
        public TaskDataPacker(int funcId, string id, string status, bool isAll)
            : base(funcId, new Dictionary<string, object> { { "ID", id }, { "状态", status }, { "全部", isAll } })
        {
        }
    }
}
