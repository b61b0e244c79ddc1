/*
 * Per-slave entry whose five axis values pack into a single integer mask.
 */
namespace SelmeVio
{
    public class LogicInfo
    {
        public int nEDS3000SlavesNumber = 0;
        public int nLogicAxis1 = 0;
        public int nLogicAxis2 = 0;
        public int nLogicAxis3 = 0;
        public int nLogicAxis4 = 0;
        public int nLogicAxis5 = 0;

        /// <summary>
        /// Weights are 1, 2, 4, 8 and 16, so axes 1 and 3 set to 1 give 5. Values other than 0 or 1
        /// spill into higher weights, so nLogicAxis1 = 2 equals nLogicAxis2 = 1.
        /// </summary>
        public int ToBit()
        {
            return nLogicAxis1 + nLogicAxis2 * 2 + nLogicAxis3 * 4 + nLogicAxis4 * 8 + nLogicAxis5 * 16;
        }
    }
}
