/*
 * Computes where an axis should be after homing and its back-off move. Calc returns an absolute
 * homed position and offset, while CalcNcAxis returns a signed back-off distance with the display
 * coordinate passed through. Both pick the sign from HomeType and HomeDirection.
 */
using System;
using SelmeVio;

namespace WindowsFormsApp1._01_MachinePara
{
    public class BackDistanceCal
    {
        /// <summary>
        /// Fills the result only for HomeType 1 with HomeDirection 0 or 1, or for HomeType 0. Any
        /// other combination returns a result with its fields left at their defaults. When a branch
        /// runs, HomeOffset is always dCoordinateDisplay.
        /// </summary>
        public BackDistancCalResult Calc(int HomeType, int HomeDirection, double backDistance, double dCoordinateDisplay = 0)
        {
            BackDistancCalResult result = new BackDistancCalResult();

            if (1 == HomeType)
            {
                if (1 == HomeDirection)  //绝对回零正方向，回退负方向
                {
                    // Backing off after a positive-direction home goes negative. For example,
                    // backDistance 5 (or -5) with display 2 gives -3.
                    result.HomedPostion = -1 * Math.Abs(backDistance) + dCoordinateDisplay;
                    result.HomeOffset = dCoordinateDisplay;
                }
                else if (0 == HomeDirection)//绝对回零负方向，回退正方向 
                {
                    result.HomedPostion = Math.Abs(backDistance) + dCoordinateDisplay;
                    result.HomeOffset = dCoordinateDisplay;
                }
            }
            else if (0 == HomeType) //设定回退距离
            {
                if (backDistance > 0) //设定回退正值    肯定在负方向回去，带上编码器脉冲数，就大于编码器值 
                {
                    result.HomedPostion = -1 * Math.Abs(backDistance) + dCoordinateDisplay;
                    result.HomeOffset = dCoordinateDisplay;
                }
                else if (backDistance < 0)
                {
                    // In all three HomeType 0 branches the result works out to dCoordinateDisplay
                    // - backDistance. For example, -5 with display 2 gives 7, and 5 gives -3.
                    result.HomedPostion = Math.Abs(backDistance) + dCoordinateDisplay;
                    result.HomeOffset = dCoordinateDisplay;
                }
                else
                {
                    result.HomedPostion = dCoordinateDisplay;
                    result.HomeOffset = dCoordinateDisplay;
                }
            }

            return result;
        }
        /// <summary>
        ///  编程坐标轴
        /// </summary>
        public NCBackDistancCalResult CalcNcAxis(int HomeType, int HomeDirection, double backDistance, double dCoordinateDisplay = 0)
        {
            NCBackDistancCalResult result = new NCBackDistancCalResult();
            // Set before any branch, so it is filled even when HomeType or HomeDirection matches
            // nothing.
            result.AfterbackSetPostion = dCoordinateDisplay;
            if (1 == HomeType)
            {
                if (1 == HomeDirection)  //绝对回零正方向，回退负方向
                {
                    result.HomeBackDistance = -1 * Math.Abs(backDistance);
                }
                else if (0 == HomeDirection)//绝对回零负方向，回退正方向 
                {
                    result.HomeBackDistance = Math.Abs(backDistance);
                }
            }
            else if (0 == HomeType) //设定回退距离
            {
                // The sign is kept as given. This is the opposite of Calc, which subtracts
                // backDistance for HomeType 0.
                result.HomeBackDistance = backDistance;

            }

            return result;
        }
    }
}
