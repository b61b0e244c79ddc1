using System.Windows.Forms;

namespace SelmeVio
{
    #region 控制面板参数
    /// <summary>
    /// 控制面板参数
    /// </summary>
    public class ControlPanelParamter
    {
        /// <summary>
        /// 控制面板模式（0：11寸面板，1：按键面板（21屏（预留））
        /// </summary>
        public int ControlPanelMode = 0;

        /// <summary>
        /// 次屏顶部摄像机的数量
        /// </summary>
        public int camerasNumTop = 0;

        /// <summary>
        /// 顶部摄像机1IP
        /// </summary>
        public string cameras1IPTop = "";

        /// <summary>
        /// 顶部摄像机2IP
        /// </summary>
        public string cameras2IPTop = "";

        /// <summary>
        /// 顶部摄像机的类型（0255dp,1255cmt）
        /// </summary>
        public int camerasTypeTop = 0;

        /// <summary>
        /// 主屏底部摄像机的数量
        /// </summary>
        public int camerasNumBottom = 0;

        /// <summary>
        /// 主屏底部摄像机键盘底部1IP
        /// </summary>
        public string cameras1IPBottom = "";

        /// <summary>
        /// 摄像机键盘底部2IP
        /// </summary>
        public string cameras2IPBottom = "";

        /// <summary>
        /// 底部摄像机的类型（0255dp,1255cmt）
        /// </summary>
        public int camerasTypeBottom = 0;

        /// <summary>
        /// 主屏底部软件面板预留带下，控制面板高度注意宽屏幕，那么就减少控制面板宽度
        /// </summary>
        public int HMIheightContainSoftPanel = Screen.PrimaryScreen.Bounds.Height;
        /// <summary>
        /// 主屏底部监视器预留带下，控制面板高度注意宽屏幕，那么就减少控制面板宽度
        /// </summary>
        public int HMIheightContainMonitorBottom = Screen.PrimaryScreen.Bounds.Height;

        /// <summary>
        /// 次屏顶部监视器预留带下，控制面板高度注意宽屏幕，那么就减少控制面板的宽度
        /// </summary>
        public int HMIheightContainMonitorTop = Screen.PrimaryScreen.Bounds.Height;
    }

    #endregion
}
