using System.Collections.Generic;

namespace SelmeVio
{
    /// <summary>
    /// 小圆(小圆弧)限速参数
    /// </summary>
    public class SmallCircleLimit
    {
        public SmallCircleLimit()
        {
        }

        public SmallCircleLimit(bool bArc)
        {
            bIsArc = bArc;
        }

        /// <summary>
        /// true：小圆弧限速  false：小圆限速
        /// </summary>
        public bool bIsArc = false;

        /// <summary>
        /// 开启限速
        /// </summary>
        public bool bEnable = false;

        /// <summary>
        /// 半径   单位mm
        /// </summary>
        public List<double> list_Radius = new List<double>();

        /// <summary>
        /// 对应半径的最大速度   单位mm/s
        /// </summary>
        public List<double> list_MaxVel = new List<double>();
    }
}
