/*
 * Holds two process-wide static values: a power-button operation flag and a fixed move velocity.
 */
namespace SelmeVio
{
    public class HmiVarFlagShare
    {
        public HmiVarFlagShare()
        {

        }
        #region 用于记录标识的静态变量
        //操作电源按钮的标识
        public static bool bOperatePowrButtonFlag = false;

        public static double fixMoveVel = 600;
        #endregion


    }
}
