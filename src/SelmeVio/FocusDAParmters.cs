/*
 * Stores focus DA calibration: an enable flag, 21-entry input and measured-output voltage arrays,
 * and the last max/min zoom voltages.
 */
namespace SelmeVio
{
    /// <summary>
    /// 焦头DA校验参数
    /// </summary>
    public class FocusDAParmters
    {
        /// <summary>
        /// 焦头DA是否已经校验
        /// </summary>
        public bool OpenFocusDA = false;

        // 输入电压值，出厂定义数组20个元素的占空比
        public double[] InputFocusDA = new double[21];

        // 实测输出的电压值，出厂定义数组20个元素的占空比
        public double[] ActFocusDA = new double[21];


        public double sFMaxZoomVoltageLast;
        public double sFMinZoomVoltageLast;
    }
}
