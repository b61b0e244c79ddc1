using SelmeVio.FileOp;

namespace WindowsFormsApp1._01_MachinePara
{
    /// <summary>
    /// A struct, so assigning it copies both fields, and changing a copy leaves the source
    /// unchanged.
    /// </summary>
    public struct BackDistancCalResult
    {
        /// <summary>
        ///计算出的归零位置
        /// </summary>
        public double HomedPostion;
        /// <summary>
        ///计算出的归零偏移值
        /// </summary>
        public double HomeOffset;
    }
    public struct NCBackDistancCalResult
    {
        /// <summary>
        ///计算出的归零后新的位置
        /// </summary>
        public double AfterbackSetPostion;
        /// <summary>
        ///计算出的归零位置进给量
        /// </summary>
        public double HomeBackDistance;
    }
}
