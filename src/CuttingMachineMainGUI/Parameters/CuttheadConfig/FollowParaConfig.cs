/*
 * Keeps one process-wide FollwAxisCtrlPara with the Z-axis follow settings, read from
 * ZAxisFollowConfig.of as XML. The static constructor loads it once, OnReadFile reloads it, and
 * WriteZAxisParam2File saves it after making sure the folder exists. A missing file keeps the
 * field defaults. A read error is rethrown with a prefix, and when that happens during the static
 * constructor it surfaces as a TypeInitializationException, which leaves the type unusable for the
 * rest of the process.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    public class FollowParaConfig :ObserverReadFile
    {
        /// <summary>
        /// Despite the .of extension, the content is read and written through the XML helper.
        /// </summary>
        public static string ofZAxisFilePath = Application.StartupPath + "\\MachineConfigParamters\\ZAxisFollowConfig.of";//切割机配置文件路径
        /// <summary>
        /// Starts as a default instance, so a missing file still leaves valid values in place.
        /// </summary>
        public static FollwAxisCtrlPara follwAxisCtrlPara =new FollwAxisCtrlPara();

        //静态构造
        static FollowParaConfig()
        {
            ReadZAxisConfigFromXML();
        }

        #region 读取xml文件

        public void OnReadFile()
        {
            // Reloads through the same method, so read errors propagate to whoever called
            // OnReadFile.
            ReadZAxisConfigFromXML();
        }
        /// <summary>
        /// 读取配置文件的Xml形式 并赋值给静态对象FollwAxisCtrlPara类
        /// </summary>
        public static void ReadZAxisConfigFromXML()
        {
            try
            {
               if (File.Exists(ofZAxisFilePath))
                {
                   // A successful read replaces the whole object, so references to the old
                   // instance go stale.
                   follwAxisCtrlPara = EMXMLConfig.ReadXMLFile<FollwAxisCtrlPara>(ofZAxisFilePath);
                }
            }
            catch (Exception ex)
            {
                // Only the message text is kept, with a prefix added; the exception type changes
                // to the base Exception.
                throw new Exception("ReadZAxisConfigFromXML.ReadZAxisConfigFromXML:" + ex.Message);
            }
        }
        #endregion

        #region 文件写入操作
        /// <summary>
        /// Creates the folder first, because the write would fail when the folder is absent. Errors
        /// are logged, not thrown.
        /// </summary>
        public static void WriteZAxisParam2File()
        {
            try
            {
                //提前保证创建了下面的文件夹
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<FollwAxisCtrlPara>(ofZAxisFilePath, follwAxisCtrlPara);
            }
            catch (Exception ex)
            {
                EMLogger.LogException($"{ex.Message}==>{ofZAxisFilePath}", true);
            }
        }
        #endregion
    }
    /// <summary>
    /// Plain public fields with defaults; deserialization overwrites only the elements present in
    /// the file.
    /// </summary>
    public class FollwAxisCtrlPara 
    {
       public double MaxFollowUpHeight = 8;         //最大上行高度
        public int CalibrationTypeNC = 2;        //标定类型/  PLCncandle
        public double dPlcCalibrationHeight = 20; //标定高度
        public double dPlcActualCalibraHeight = 20;//实际标定高度
        public double AxisCalibrationDownSensor = 1000; //电容标定值轴
        public double AxisCapacitanceFilter = 0; //电容滤波值轴
        public double AxisFollowInPlaceWidth = 0.2; //轴跟踪到位宽度
        public double AxisFollowVelocity = 18; //轴跟踪速度
        public double AxisFollowLiftRespone = 20; //轴跟踪上升响应
        public double AxisFollowTimeout = 9000; //轴跟踪超时时间
        public double AxisLiftHeight = 30; //轴顶升高度
        /// <summary>
        /// Defaults to a negative value (-5), unlike the other positions here.
        /// </summary>
        public  double AxisEndLiftPostion = -5; //轴结束顶升位置
        /// <summary>
        /// The Enable, Pause and Uplift fields are ints holding 0 or 1 rather than bools, so the
        /// file stores digits.
        /// </summary>
        public  int NoUpLiftShortDtgEnable = 1; //是否启用顶空短dtg
        public  double NoUpLiftShortDtg = 8; //顶空短dtg
        public  double JumpHeight = 0; //轴跳行高度
        public  int LeapfroggingEnable = 1; //是否启用跳行
        public  double dMaxLeapfroggingDownDtg = 20; //跳星最大下降距离
        public  int FellSharplyPause = 0; //是否启用暂停
        public  int PauseUpliftEnable = 1; //暂停行为中的上升是否有效
        public  double dLeapfroggingCompCycle = 0.5; //跳行卡顿检查时间
        /// <summary>
        /// Distances appear to be in the same length unit as MaxFollowUpHeight; the delays just
        /// below have no declared unit.
        /// </summary>
        public double PreTouchPanelHeight = 0.1; //接边触板高度

        public double TouchPanelDelayTime = 200;//接边触板延时
        public double CuttingTouchPanelDelay = 100;//切割接边高度延时
        public double DryRunTouchPanelDelay = 50;//干跑接边高度时间

        public int nEdgeFollowProtectTouchPanel = 1;//接边保护开关

        public int nFollowfilterfrequency = 10;//电容滤波系数


        public bool bRealCalEnable = false;  //启用实时标定
        public int nRealCalCycleTimers = 30;  //实时标定周期

        public bool checkBoxCalTorqueEnable = false;//标定时探料头是否上抬

    }
}
