/*
 * Holds one shared connection and its configuration. The instance is created once, in a static
 * initializer, and is reached through GetT2Helper.
 */
using Hundsun.Framework.Communication;
using hundsun.t2sdk;

namespace BraveTra.Mgr
{
    /// <summary>
    /// 通讯连接与配置，全局唯一
    /// </summary>
    public class T2Helper
    {
        private static readonly T2Helper t2Helper = new T2Helper();

        /// <summary>
        /// Being private, the constructor keeps this the only instance. The configuration exists
        /// from the start, while the connection stays unset until assigned.
        /// </summary>
        private T2Helper()
        {
            T2Configuration = new T2Configuration();
        }

        public static T2Helper GetT2Helper
        {
            get { return t2Helper; }
        }

        /// <summary>
        /// 当前连接，未连接时为null
        /// </summary>
        public CT2Connection T2 { get; set; }

        /// <summary>
        /// 通讯配置
        /// </summary>
        public T2Configuration T2Configuration;
    }
}
