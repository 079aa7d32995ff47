/*
 * Static data-access layer over a PostgreSQL database through Npgsql: it reads and writes task
 * groups, tasks, preset tasks, run records, operators, operator group assignments and operation
 * records. Every public method goes through Open and Command, so each call opens its own
 * connection from the BraveTra connection string, binds name/value parameter pairs, runs its SQL
 * and disposes everything before returning. The group and task loaders splice the shared
 * VisibleGroup filter into their WHERE clause, so per-operator visibility is decided in SQL. The
 * bool-returning Add, Update and Delete methods report success only when exactly one row changed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using BraveTra.Common;
using Npgsql;

namespace BraveTra.Mgr
{
    /// <summary>
    /// 数据库服务：任务组、任务、预置任务、运行记录、操作员权限与操作记录。
    /// 连接串为配置文件中的BraveTra。
    /// </summary>
    public static class CallServerService
    {
        /// <summary>
        /// 操作员可见的任务组：超级管理员可见全部，其他操作员只见分配给他的任务组
        /// </summary>
        private const string VisibleGroup = @"(@group = 0 OR g.group_order = @group)
            AND (EXISTS (SELECT 1 FROM toperator o WHERE o.operator_no = @operator AND o.is_super)
              OR EXISTS (SELECT 1 FROM toperator_group p WHERE p.operator_no = @operator AND p.group_order = g.group_order))";

        #region 数据库访问
        /// <summary>
        /// Opens a new connection per call; there is no shared connection, so callers never hold
        /// one across methods.
        /// </summary>
        private static NpgsqlConnection Open()
        {
            // Throws if the BraveTra entry is missing from the configuration file or the server
            // cannot be reached.
            NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["BraveTra"].ConnectionString);
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] args)
        {
            // args must alternate names and values with an even length; names are given without
            // the @ that the SQL uses, and a null value is bound as an empty string, so a null
            // Remark is stored as ''.
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            // args holds name, value pairs.
            for (int i = 0; i < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? "");
            return cmd;
        }

        /// <summary>
        /// Runs one non-query statement and returns the affected row count, which callers compare
        /// with 1.
        /// </summary>
        private static int Execute(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads every row through the read delegate into a list before the connection is closed,
        /// so the delegate must copy values out of the record rather than keep it.
        /// </summary>
        private static List<T> Query<T>(Func<IDataRecord, T> read, string sql, params object[] args)
        {
            List<T> list = new List<T>();
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                // With no matching rows the loop never runs and an empty list is returned, not
                // null.
                while (reader.Read())
                    list.Add(read(reader));
            }
            return list;
        }
        #endregion

        #region 任务组
        /// <summary>
        /// 加载操作员可见的任务组，groupOrder为0时加载全部
        /// </summary>
        public static List<TaskGroup> LoadTaskGroup(int operatorNo, int groupOrder)
        {
            // VisibleGroup makes @group 0 mean every group, and keeps a group only if the operator
            // is a super user or has a toperator_group row for it; e.g. operator 5, not super,
            // assigned groups 2 and 3, with groupOrder 0 gets groups 2 and 3, with groupOrder 3
            // gets only group 3.
            return Query(r => new TaskGroup
            {
                GroupOrder = r.GetInt32(0),
                GroupName = r.GetString(1),
                SchedulerIpAddr = r.GetString(2),
                SchedulerPort = r.GetInt32(3),
                TaskGroupConfigContent = r.GetString(4) == "" ? new TaskGroupConfigContent()
                    : JsonConvertHelper.JsonToObject<TaskGroupConfigContent>(r.GetString(4))
            },
                "SELECT g.group_order, g.group_name, g.scheduler_ip, g.scheduler_port, g.group_config FROM ttaskgroup g WHERE "
                + VisibleGroup + " ORDER BY g.group_order",
                "operator", operatorNo, "group", groupOrder);
        }

        private static object[] GroupArgs(TaskGroup group)
        {
            return new object[] { "group", group.GroupOrder, "name", group.GroupName, "ip", group.SchedulerIpAddr, "port", group.SchedulerPort,
                "config", group.TaskGroupConfigContent.ToJsonString() };
        }

        public static bool AddTaskGroup(TaskGroup group)
        {
            return Execute("INSERT INTO ttaskgroup (group_order, group_name, scheduler_ip, scheduler_port, group_config) VALUES (@group, @name, @ip, @port, @config)",
                GroupArgs(group)) == 1;
        }

        public static bool UpdateTaskGroup(TaskGroup group)
        {
            return Execute("UPDATE ttaskgroup SET group_name = @name, scheduler_ip = @ip, scheduler_port = @port, group_config = @config WHERE group_order = @group",
                GroupArgs(group)) == 1;
        }

        /// <summary>
        /// 删除任务组，其任务与权限一并删除
        /// </summary>
        public static bool DeleteTaskGroup(TaskGroup group)
        {
            // Matches on GroupOrder alone; false means no group with that number existed.
            return Execute("DELETE FROM ttaskgroup WHERE group_order = @group", "group", group.GroupOrder) == 1;
        }
        #endregion

        #region 任务
        /// <summary>
        /// 加载操作员可见的任务，groupOrder为0时加载全部任务组的任务
        /// </summary>
        public static List<TaskConfig> LoadTask(int operatorNo, int groupOrder)
        {
            // The join with ttaskgroup supplies the group name and lets the same VisibleGroup
            // filter apply to tasks by their group; run status, progress and process ID are not
            // read here and stay at their defaults.
            return Query(r => new TaskConfig
            {
                TaskGroupOrder = r.GetInt32(0),
                TaskGroupName = r.GetString(1),
                Order = r.GetInt32(2),
                TaskName = r.GetString(3),
                Enabled = r.GetBoolean(4),
                TaskDllName = r.GetString(5),
                TaskClassName = r.GetString(6),
                Remark = r.GetString(7),
                TaskConfigContent = r.GetString(8),
                TaskSchedulePolicy = r.GetString(9) == "" ? null : JsonConvertHelper.JsonToObject<TaskSchedulePolicy>(r.GetString(9))
            },
                @"SELECT t.group_order, g.group_name, t.task_order, t.task_name, t.enabled, t.task_dll_name, t.task_class_name,
                    t.remark, t.config_content, t.schedule_policy
                FROM ttask t JOIN ttaskgroup g ON g.group_order = t.group_order WHERE " + VisibleGroup
                + " ORDER BY t.group_order, t.task_order",
                "operator", operatorNo, "group", groupOrder);
        }

        /// <summary>
        /// Shared by AddTask and UpdateTask; the pair (group, order) identifies a task, so neither
        /// can be changed by an update.
        /// </summary>
        private static object[] TaskArgs(TaskConfig task)
        {
            return new object[] { "group", task.TaskGroupOrder, "order", task.Order, "name", task.TaskName, "enabled", task.Enabled,
                "dll", task.TaskDllName, "class", task.TaskClassName, "remark", task.Remark, "config", task.TaskConfigContent,
                "policy", task.TaskSchedulePolicy == null ? "" : task.TaskSchedulePolicy.ToJsonString() };
        }

        public static bool AddTask(TaskConfig task)
        {
            return Execute(@"INSERT INTO ttask (group_order, task_order, task_name, enabled, task_dll_name, task_class_name, remark, config_content, schedule_policy)
                VALUES (@group, @order, @name, @enabled, @dll, @class, @remark, @config, @policy)", TaskArgs(task)) == 1;
        }

        public static bool UpdateTask(TaskConfig task)
        {
            return Execute(@"UPDATE ttask SET task_name = @name, enabled = @enabled, task_dll_name = @dll, task_class_name = @class,
                remark = @remark, config_content = @config, schedule_policy = @policy WHERE group_order = @group AND task_order = @order",
                TaskArgs(task)) == 1;
        }

        public static bool DeleteTask(TaskConfig task)
        {
            // Only the two key parameters are bound, since the statement uses no others.
            return Execute("DELETE FROM ttask WHERE group_order = @group AND task_order = @order",
                "group", task.TaskGroupOrder, "order", task.Order) == 1;
        }

        /// <summary>
        /// 任务组的预置任务目录
        /// </summary>
        public static List<Tpub_tran_gettaskclistOut> LoadPresetTask(int groupOrder)
        {
            // Unlike the loaders above there is no operator filter, and groupOrder 0 matches only
            // rows whose group_order is 0, not all groups.
            return Query(r => new Tpub_tran_gettaskclistOut
            {
                TrantaskId = r.GetInt32(0),
                TrantaskName = r.GetString(1),
                TrantaskDllname = r.GetString(2),
                TrantaskClassname = r.GetString(3)
            },
                "SELECT trantask_id, trantask_name, trantask_dllname, trantask_classname FROM tpub_trantask WHERE group_order = @group ORDER BY trantask_id",
                "group", groupOrder);
        }

        /// <summary>
        /// 查询任务运行记录，各条件为0时不过滤
        /// </summary>
        public static List<Tjc_tran_gettaskstatusOut> QueryTaskRecord(int groupOrder, int taskOrder, int beginTime, int date)
        {
            // Each filter is skipped when its argument is 0, e.g. groupOrder 3 with the rest 0
            // returns all run records of group 3, ordered by execution date.
            return Query(r => new Tjc_tran_gettaskstatusOut
            {
                TaskgroupId = r.GetInt32(0),
                TrantaskId = r.GetInt32(1),
                BeginTime = r.GetInt32(2),
                EndTime = r.GetInt32(3),
                LastexecDate = r.GetInt32(4),
                LastexecTime = r.GetInt32(5),
                SuccTimes = r.GetInt32(6)
            },
                @"SELECT group_order, trantask_id, begin_time, end_time, lastexec_date, lastexec_time, succ_times FROM tjc_taskstatus
                WHERE (@group = 0 OR group_order = @group) AND (@task = 0 OR trantask_id = @task)
                  AND (@begin = 0 OR begin_time = @begin) AND (@date = 0 OR lastexec_date = @date)
                ORDER BY lastexec_date, group_order, trantask_id",
                "group", groupOrder, "task", taskOrder, "begin", beginTime, "date", date);
        }
        #endregion

        #region 操作员与操作记录
        public static bool isSuperUser(string user)
        {
            // int.Parse throws on a non-numeric user; an unknown operator yields no rows, so
            // Contains(true) is false.
            return Query(r => r.GetBoolean(0), "SELECT is_super FROM toperator WHERE operator_no = @operator",
                "operator", int.Parse(user)).Contains(true);
        }

        /// <summary>
        /// 新增操作员，编号已存在时返回false
        /// </summary>
        public static bool AddOperator(int operatorNo, string operatorName)
        {
            // On a conflicting key the insert does nothing and affects 0 rows, so the method
            // returns false instead of throwing.
            return Execute("INSERT INTO toperator (operator_no, operator_name) VALUES (@operator, @name) ON CONFLICT DO NOTHING",
                "operator", operatorNo, "name", operatorName) == 1;
        }

        public static List<KeyValuePair<int, string>> LoadOperator()
        {
            // The key is the operator number and the text is number, hyphen, name, e.g. key 7 with
            // text beginning "7-".
            return Query(r => new KeyValuePair<int, string>(r.GetInt32(0), r.GetString(1)),
                "SELECT operator_no, operator_no || '-' || operator_name FROM toperator ORDER BY operator_no");
        }

        /// <summary>
        /// 设置操作员可见的任务组
        /// </summary>
        public static void SetOperatorGroup(int operatorNo, List<int> groupOrders)
        {
            // Replaces the operator's whole assignment: the old rows are deleted and the new list
            // inserted inside one transaction.
            using (NpgsqlConnection conn = Open())
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                // Deleting first makes groupOrders the complete new set; an empty list leaves the
                // operator with no assigned groups.
                Command(conn, "DELETE FROM toperator_group WHERE operator_no = @operator", new object[] { "operator", operatorNo }).ExecuteNonQuery();
                foreach (int group in groupOrders)
                {
                    Command(conn, "INSERT INTO toperator_group (operator_no, group_order) VALUES (@operator, @group)",
                        new object[] { "operator", operatorNo, "group", group }).ExecuteNonQuery();
                }
                // Nothing is kept until Commit; if any insert throws, the transaction is disposed
                // uncommitted and rolled back, keeping the old assignment.
                tran.Commit();
            }
        }

        /// <summary>
        /// 写操作记录，记下当时的日期和时间
        /// </summary>
        public static void AddOperatorOptionRecord(int operatorNo, int groupOrder, int taskOrder, string groupName, string taskName,
            string ipAddr, string computerName, string operation)
        {
            // One reading of the clock, so the date and the time belong to the same moment.
            DateTime now = DateTime.Now;
            // Date and time are stored as integers from their digit strings; e.g. 09:05:07 becomes
            // "090507", which parses to 90507, so the leading zero is lost.
            Execute(@"INSERT INTO toperation_record (operator_no, group_order, task_order, group_name, task_name, ip_addr, computer_name, operation, oper_date, oper_time)
                VALUES (@operator, @group, @task, @groupName, @taskName, @ip, @computer, @operation, @date, @time)",
                "operator", operatorNo, "group", groupOrder, "task", taskOrder, "groupName", groupName, "taskName", taskName,
                "ip", ipAddr, "computer", computerName, "operation", operation, "date", int.Parse(now.ToString("yyyyMMdd")), "time", int.Parse(now.ToString("HHmmss")));
        }

        /// <summary>
        /// 查询操作记录，各条件为0时不过滤
        /// </summary>
        public static DataTable QueryOperationRecord(int operatorNo, int groupOrder, int date)
        {
            // Column aliases become the DataTable column names, so the table can be shown directly
            // with Chinese headers.
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = Command(conn,
                @"SELECT operator_no AS ""操作员"", group_order AS ""任务组ID"", group_name AS ""任务组名"", task_order AS ""任务ID"",
                    task_name AS ""任务名称"", operation AS ""操作"", oper_date AS ""操作日期"", oper_time AS ""操作时间"",
                    ip_addr AS ""IP地址"", computer_name AS ""机器名""
                FROM toperation_record WHERE (@operator = 0 OR operator_no = @operator) AND (@group = 0 OR group_order = @group)
                  AND (@date = 0 OR oper_date = @date) ORDER BY record_id",
                new object[] { "operator", operatorNo, "group", groupOrder, "date", date }))
            {
                DataTable table = new DataTable();
                // Fill opens nothing new here because the connection is already open; the adapter
                // only reads the rows into the table.
                new NpgsqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }
        #endregion
    }
}
