using EMLoggerOp;
using EMUtils;
using System.Windows.Forms;

namespace SelmeVio
{
    #region 输入信号配置参数类
    /// <summary>
    /// 输入信号配置参数类
    /// </summary>
    public class InputSignalConfigPara
    {
        /// <summary>
        /// 启动信号逻辑
        /// </summary>
        public int nStartSignalLogic = 1;

        /// <summary>
        /// 暂停信号逻辑
        /// </summary>
        public int nPauseSignalLogic = 1;

        /// <summary>
        /// 复位信号逻辑
        /// </summary>
        public int nResetSignalLogic = 1;

        /// <summary>
        /// 激光急停信号逻辑
        /// </summary>
        public int nEStopSignalLogic = 1;

        /// <summary>
        /// 激光器报警信号逻辑
        /// </summary>
        public int nLaserAlarmSignalLogic = 1;

        /// <summary>
        /// 激光冷却机报警信号逻辑
        /// </summary>
        public int nCoolAlarmSignalLogic = 1;

        /// <summary>
        /// 紧急开门信号逻辑
        /// </summary>
        public int nEmergencyDoorSignalLogic = 1;

        /// <summary>
        /// 输出pwm  0直流  1pwm
        /// </summary>
        public bool bPWMOut = true;

        /// <summary>
        /// 是否急停
        /// </summary>
        public bool bEmergencyDoorStop = false;

        /// <summary>
        /// 光幕实效保护逻辑
        /// </summary>
        public int nLightScreensRealCheckSignalLogic = 1;

        /// <summary>
        /// 光幕非pwm使能逻辑
        /// </summary>
        public int nLightScreensNotPWMSignalLogic = 1;

        /// <summary>
        /// 红灯闪烁 开关
        /// </summary>
        public bool bEnableFlash_RedLight = false;

        /// <summary>
        /// 黄灯闪烁 开关
        /// </summary>
        public bool bEnableFlash_YellowLight = false;

        /// <summary>
        /// 绿灯闪烁 开关
        /// </summary>
        public bool bEnableFlash_GreenLight = false;

        /// <summary>
        /// 蜂鸣器闪烁 开关
        /// </summary>
        public bool bEnableFlash_Buzzer = false;

        /// <summary>
        /// 红灯开始响的时间 ms
        /// </summary>
        public double nFlashOpenTime_RedLight = 1000;
        /// <summary>
        /// 红灯 不响的时间 ms
        /// </summary>
        public double nFlashCloseTime_RedLight = 1000;

        /// <summary>
        /// 黄灯开始响的时间 ms
        /// </summary>
        public double nFlashOpenTime_YellowLight = 1000;
        /// <summary>
        /// 黄灯 不响的时间 ms
        /// </summary>
        public double nFlashCloseTime_YellowLight = 1000;

        /// <summary>
        /// 绿灯开始响的时间 ms
        /// </summary>
        public double nFlashOpenTime_GreenLight = 1000;

        /// <summary>
        /// 绿灯 不响的时间 ms
        /// </summary>
        public double nFlashCloseTime_GreenLight = 1000;

        /// <summary>
        /// 蜂鸣器开始响的时间 ms
        /// </summary>
        public double nFlashOpenTime_Buzzer = 1000;

        /// <summary>
        /// 蜂鸣器 不响的时间 ms
        /// </summary>
        public double nFlashCloseTime_Buzzer = 1000;

        /// <summary>
        /// 蜂鸣器与信号灯联动
        /// </summary>
        public bool bBuzzerIsLink = false;

        /// <summary>
        /// 开启激光时取消检之类的
        /// </summary>
        public bool bIsUncheckWhenLaserOpen = false;

        /// <summary>
        /// 切割过程中只有红灯亮，黄灯绿灯等不亮
        /// </summary>
        public bool bOnlyOutputRedLightDuringCutting = true;
    }
    #endregion
}
