namespace SelmeVio
{
    /// <summary>
    /// 用户参数
    /// </summary>
    public class UserParamtersOp
    {
        /// <summary>
        /// Shared instance. Its 100-slot PLCVarIndex is filled in order by
        /// HDMonitor.ReadMonitorFilePLCVarIndex.
        /// </summary>
        public static UserParamtersOp GlobalUserParamterOp = new UserParamtersOp();

        /// <summary>
        /// 硬件板卡DO的PLC变量索引
        /// </summary>
        public double[] PLCVarIndex = new double[100];

        /// <summary>
        /// 客户机床类型  1：写入分段轴Segment_C/V/B/C1
        /// </summary>
        public int nCustomerMachineType = 0;
    }
}
