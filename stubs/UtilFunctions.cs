// 替代品(stand-in): 厂家 EMUtils 的替代, 只含本库调用的成员。
using System;
using System.Windows.Forms;

namespace EMUtils
{
    public class UtilFunctions
    {
        /// <summary>
        /// 把值限制在[min, max]之内
        /// </summary>
        public static T LimitToRange<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }
    }

    public class EMMsg
    {
        /// <summary>
        /// 错误提示框
        /// </summary>
        public static void ShowError(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
