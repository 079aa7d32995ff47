/*
 * Frames and carries packets over a TCP socket. Start takes a connected Socket and runs
 * ReceiveLoop on a background thread, which reads an 8-byte header (body length, function number),
 * then exactly that many body bytes, and raises OnReceived with the three parts. Send may be
 * called from any thread, with writes serialized by a lock. A socket error on send, a receive
 * failure or the peer closing funnels into Drop, which uses the shared closed flag to close the
 * socket and raise OnSocketDroped at most once; OnStoped follows when the loop exits. HSClient
 * adds an outbound IPv4 connect before Start.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace BraveTra.Common.Communication
{
    /// <summary>
    /// 收到一个数据包：Data为 { int 长度, int 功能号, byte[] 包体 }
    /// </summary>
    public class SocketReceiveArgs : EventArgs
    {
        public SocketReceiveArgs(object[] data)
        {
            Data = data;
        }

        public object[] Data { get; private set; }
    }

    /// <summary>
    /// 连接断开
    /// </summary>
    public class SocketDropArgs : EventArgs
    {
    }

    /// <summary>
    /// TCP通信端。数据包格式：int32 包体长度、int32 功能号、UTF-8 JSON包体。
    /// 接收在后台线程上进行，事件均以本对象为sender在该线程上触发。
    /// </summary>
    public class HSSocket : IDisposable
    {
        /// <summary>
        /// Null until Start is called.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// 0 while open, 1 once dropped or disposed; Drop and Dispose both set it.
        /// </summary>
        private int closed;
        /// <summary>
        /// Keeps packets sent from different threads from interleaving their bytes.
        /// </summary>
        private readonly object sendLock = new object();

        public HSSocket(string socketId)
        {
            SocketID = socketId;
        }

        public string SocketID { get; private set; }

        public event EventHandler<SocketReceiveArgs> OnReceived;
        public event EventHandler<SocketDropArgs> OnSocketDroped;
        public event EventHandler OnStoped;

        /// <summary>
        /// 在已连接的Socket上开始接收
        /// </summary>
        public void Start(Socket connected)
        {
            socket = connected;
            // A background thread does not keep the process alive after the main threads end.
            Thread thread = new Thread(ReceiveLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Send(byte[] data)
        {
            try
            {
                lock (sendLock)
                {
                    socket.Send(data);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // A failed send is treated like a dropped connection, so callers see
                // OnSocketDroped rather than an exception.
                Drop();
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                // One header buffer is reused for every packet, since its contents are read out
                // before the next receive.
                byte[] head = new byte[8];
                while (Receive(head))
                {
                    int length = BitConverter.ToInt32(head, 0);
                    int funcId = BitConverter.ToInt32(head, 4);
                    // A length of 0 gives an empty body that Receive accepts at once; a negative
                    // length makes this allocation throw, which the catch below turns into a drop.
                    byte[] body = new byte[length];
                    if (!Receive(body))
                        break;
                    // Handlers run on the receive thread, and the next packet is not read until
                    // they return.
                    if (OnReceived != null)
                        OnReceived(this, new SocketReceiveArgs(new object[] { length, funcId, body }));
                }
            }
            catch (Exception)
            {
                // A failed receive is a dropped connection too.
            }
            // Reached after a peer close, a failed read or Dispose; after Dispose, Drop does
            // nothing but OnStoped is still raised.
            Drop();
            if (OnStoped != null)
                OnStoped(this, EventArgs.Empty);
        }

        private bool Receive(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                // Receive may return fewer bytes than asked, so it loops until the buffer is full;
                // e.g. a 100-byte body may arrive as 60 and 40.
                int n = socket.Receive(buffer, offset, buffer.Length - offset, SocketFlags.None);
                // 0 bytes means the peer closed the connection.
                if (n == 0)
                    return false;
                offset += n;
            }
            return true;
        }

        /// <summary>
        /// 对端关闭或通信出错时通知一次；本端Dispose后不再通知
        /// </summary>
        private void Drop()
        {
            // Exchange sets the flag and returns its old value in one step, so when the send path
            // and the receive thread fail together only one of them closes the socket and raises
            // the event.
            if (Interlocked.Exchange(ref closed, 1) == 1)
                return;
            socket.Close();
            if (OnSocketDroped != null)
                OnSocketDroped(this, new SocketDropArgs());
        }

        public void Dispose()
        {
            // Setting the flag first makes the Drop caused by closing the socket return early, so
            // a local Dispose raises no OnSocketDroped.
            closed = 1;
            if (socket != null)
                socket.Close();
        }
    }

    /// <summary>
    /// 连接调度器的客户端
    /// </summary>
    public class HSClient : HSSocket
    {
        public HSClient(string socketId)
            : base(socketId)
        {
        }

        public bool Connect(string ip, int port)
        {
            // Only IPv4 TCP is used.
            Socket connected = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                connected.Connect(ip, port);
            }
            catch (SocketException)
            {
                // Only SocketException becomes false; the unused socket is closed so it is not
                // left open.
                connected.Close();
                return false;
            }
            // Receiving starts only after a successful connect.
            Start(connected);
            return true;
        }
    }
}
