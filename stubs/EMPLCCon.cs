// 替代品(stand-in): 厂家 PLC 连接的替代, 不连接 PLC, 只记住每个变量名最后写入的值。
using System.Collections.Generic;

namespace EMUtils
{
    public interface IEMPLCCon
    {
        void WriteAnyPLCValue<T>(T value, string varName);
    }

    public class EMPLCConStandIn : IEMPLCCon
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void WriteAnyPLCValue<T>(T value, string varName)
        {
            values[varName] = value;
        }

        /// <summary>
        /// 按变量名读出最后写入的值, 没写过时为null
        /// </summary>
        public object ReadPLCValue(string varName)
        {
            object value;
            return values.TryGetValue(varName, out value) ? value : null;
        }
    }
}
