// Stand-in for the task scheduler (the server that runs a task group's tasks), which can't be had
// here. It reads the task groups and tasks from the program's database, listens at each group's
// scheduler address on this machine and speaks the program's packet protocol. A run is simulated:
// it reports progress and, when finished, writes the run record that 查询任务记录 reads.
// Usage: Scheduler.exe [group order ...]   (no group orders: every group). Enter or Ctrl+C stops it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraveTra.Common;
using BraveTra.Common.Communication;
using BraveTra.Mgr;
using Npgsql;

namespace Scheduler
{
    static class Program
    {
        static void Main(string[] args)
        {
            // Operator 1 is the schema's super administrator, who sees every group.
            List<TaskGroup> groups = CallServerService.LoadTaskGroup(1, 0)
                .Where(g => args.Length == 0 || args.Contains(g.GroupOrder.ToString())).ToList();
            List<GroupScheduler> schedulers = new List<GroupScheduler>();
            foreach (TaskGroup group in groups)
            {
                try
                {
                    schedulers.Add(new GroupScheduler(group));
                    Console.WriteLine("任务组({0})调度器监听 {1}:{2}", group.GroupOrder, group.SchedulerIpAddr, group.SchedulerPort);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("任务组({0})调度器启动失败: {1}", group.GroupOrder, ex.Message);
                }
            }

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
            Console.WriteLine("按回车键停止");
            stop.WaitOne();
            foreach (GroupScheduler scheduler in schedulers)
                scheduler.Stop();
        }
    }

    /// <summary>
    /// 一个任务组的调度器
    /// </summary>
    class GroupScheduler
    {
        private readonly TaskGroup group;
        private readonly TcpListener listener;
        private readonly List<HSSocket> clients = new List<HSSocket>();
        private readonly Dictionary<int, TaskConfig> tasks = new Dictionary<int, TaskConfig>();
        private readonly Dictionary<int, CancellationTokenSource> running = new Dictionary<int, CancellationTokenSource>();
        private int clientNo;

        public GroupScheduler(TaskGroup group)
        {
            this.group = group;
            listener = new TcpListener(IPAddress.Parse(group.SchedulerIpAddr), group.SchedulerPort);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    HSSocket client = new HSSocket((++clientNo).ToString());
                    client.OnReceived += Client_OnReceived;
                    client.OnSocketDroped += (s, e) => Remove(client);
                    lock (clients) clients.Add(client);
                    client.Start(socket);
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Remove(HSSocket client)
        {
            lock (clients) clients.Remove(client);
            client.Dispose();
        }

        /// <summary>
        /// 通知调度器的全部客户端，并断开连接
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            foreach (HSSocket client in Clients())
            {
                client.Send(new DataPacker((int)HSSocketFunId.StopGroupAllTask, null).ToBytes());
                client.Dispose();
            }
        }

        private HSSocket[] Clients()
        {
            lock (clients) return clients.ToArray();
        }

        private void Broadcast(DataPacker packer)
        {
            foreach (HSSocket client in Clients())
                client.Send(packer.ToBytes());
        }

        private void Client_OnReceived(object sender, SocketReceiveArgs e)
        {
            HSSocket client = (HSSocket)sender;
            byte[] body = (byte[])e.Data[2];
            switch ((HSSocketFunId)(int)e.Data[1])
            {
                case HSSocketFunId.Connection:
                    client.Send(new ReplyDataPacker("0").ToBytes());
                    break;
                case HSSocketFunId.Disconnection:
                    Console.WriteLine("任务组({0})客户端({1})断开连接", group.GroupOrder, client.SocketID);
                    Remove(client);
                    break;
                case HSSocketFunId.ReportTaskStatus:
                    client.Send(new TaskStatusDataPacker(ReportTaskStatusType.TaskAllStatus, LoadTasks().ToJsonString()).ToBytes());
                    break;
                case HSSocketFunId.ControlTaskStatus:
                    Dictionary<string, object> dict = DataPacker.Unpacker(body);
                    TaskConfig task;
                    lock (tasks) tasks.TryGetValue(JsonConvertHelper.JsonToObject<TaskConfig>(dict["任务"].ToString()).Order, out task);
                    if (task != null)
                        Control(task, (ControlTaskStatusType)Enum.Parse(typeof(ControlTaskStatusType), dict["控制类型"].ToString()));
                    break;
                case HSSocketFunId.StartAllTask:
                case HSSocketFunId.StopAllTask:
                    ControlTaskStatusType ctrl = (int)e.Data[1] == (int)HSSocketFunId.StartAllTask ? ControlTaskStatusType.Start : ControlTaskStatusType.Stop;
                    List<TaskConfig> all;
                    lock (tasks) all = tasks.Values.ToList();
                    foreach (TaskConfig t in all)
                        Control(t, ctrl);
                    Broadcast(new TaskStatusDataPacker(ReportTaskStatusType.TaskModifyStatus, all.ToJsonString()));
                    break;
            }
        }

        /// <summary>
        /// 从数据库重新读取任务组的任务，保留已知任务的运行状态
        /// </summary>
        private List<TaskConfig> LoadTasks()
        {
            List<TaskConfig> loaded = CallServerService.LoadTask(1, group.GroupOrder);
            lock (tasks)
            {
                foreach (TaskConfig t in loaded)
                {
                    TaskConfig known;
                    if (tasks.TryGetValue(t.Order, out known))
                    {
                        t.Enabled = known.Enabled;
                        t.TaskRunStatus = known.TaskRunStatus;
                        t.TaskRunProcess = known.TaskRunProcess;
                    }
                    tasks[t.Order] = t;
                }
                return tasks.Values.OrderBy(p => p.Order).ToList();
            }
        }

        private void Control(TaskConfig task, ControlTaskStatusType ctrl)
        {
            lock (tasks)
            {
                switch (ctrl)
                {
                    case ControlTaskStatusType.EnableTask:
                    case ControlTaskStatusType.DisableTask:
                        task.Enabled = ctrl == ControlTaskStatusType.EnableTask;
                        break;
                    case ControlTaskStatusType.Start:
                        if (!task.Enabled || running.ContainsKey(task.Order))
                            return;
                        CancellationTokenSource cts = new CancellationTokenSource();
                        running[task.Order] = cts;
                        task.TaskRunStatus = TaskRunStatus.Running;
                        task.TaskRunProcess = "0";
                        new Thread(() => Run(task, cts.Token)) { IsBackground = true }.Start();
                        break;
                    case ControlTaskStatusType.Stop:
                        CancellationTokenSource runningCts;
                        if (!running.TryGetValue(task.Order, out runningCts))
                            return;
                        // The state changes here, so a report sent after this call shows it.
                        running.Remove(task.Order);
                        task.TaskRunStatus = TaskRunStatus.Stop;
                        runningCts.Cancel();
                        return;
                }
            }
            Broadcast(new TaskStatusDataPacker(ReportTaskStatusType.TaskSingleStatus, task.ToJsonString()));
        }

        /// <summary>
        /// 模拟执行：每步汇报进度，完成后写运行记录
        /// </summary>
        private void Run(TaskConfig task, CancellationToken token)
        {
            DateTime begin = DateTime.Now;
            string id = string.Format("任务组({0})任务({1})", group.GroupOrder, task.Order);
            for (int process = 25; process <= 100 && !token.IsCancellationRequested; process += 25)
            {
                token.WaitHandle.WaitOne(300);
                if (token.IsCancellationRequested)
                    break;
                task.TaskRunProcess = process.ToString();
                Broadcast(new ReportStatuDataPacker(process < 100 ? ReportStatuType.SingleTaskRunProcess : ReportStatuType.SingleTaskCompleted, id, process.ToString()));
            }
            bool stopped;
            lock (tasks)
            {
                stopped = token.IsCancellationRequested;
                if (!stopped)
                {
                    running.Remove(task.Order);
                    task.TaskRunStatus = TaskRunStatus.Completed;
                }
            }
            if (stopped)
                Broadcast(new ReportStatuDataPacker(ReportStatuType.SingleTaskStopProcess, id, "100"));
            else
                WriteRunRecord(task, begin, DateTime.Now);
            Broadcast(new TaskStatusDataPacker(ReportTaskStatusType.TaskSingleStatus, task.ToJsonString()));
        }

        private void WriteRunRecord(TaskConfig task, DateTime begin, DateTime end)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["BraveTra"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(@"INSERT INTO tjc_taskstatus (group_order, trantask_id, begin_time, end_time, lastexec_date, lastexec_time, succ_times)
                VALUES (@group, @task, @begin, @end, @date, @end, 1)
                ON CONFLICT (group_order, trantask_id, lastexec_date) DO UPDATE SET begin_time = @begin, end_time = @end,
                  lastexec_time = @end, succ_times = tjc_taskstatus.succ_times + 1", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("group", group.GroupOrder);
                cmd.Parameters.AddWithValue("task", task.Order);
                cmd.Parameters.AddWithValue("begin", int.Parse(begin.ToString("HHmmss")));
                cmd.Parameters.AddWithValue("end", int.Parse(end.ToString("HHmmss")));
                cmd.Parameters.AddWithValue("date", int.Parse(end.ToString("yyyyMMdd")));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
