/*
 * Serves both as the online-cut parameter record and as the static holder of its single shared
 * instance, onlineCutParaSt. The static constructor reads the XML file once when the type is first
 * used. A missing file keeps the defaults, and a read error is logged and replaced by a new
 * default instance. Write2File saves the current instance. No reload method is exposed.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    public class OnlineCutParaSt
    {
        /// <summary>
        /// The static field initializers run before the static constructor body, so this default
        /// instance exists before the read replaces it.
        /// </summary>
        public static OnlineCutParaSt onlineCutParaSt = new OnlineCutParaSt();
        //文件路径
        public static string strFilePath = Application.StartupPath + "/MachineConfigParamters/" + nameof(OnlineCutParaSt) + ".onlineCutParaSt.xml";

        //参考速度
        public double sReferenceSpeed = 10;
        //速度系数
        public double sSpeedCoefficient = 0.8;
        //锯齿速度系数
        public double sSawtoohSpeedCoefficient = 5;
        //送料高度系数
        public double sFeedingSpeed = 10;
        //整体速比
        public double sGearScale = 100;
        //B轴速比
        public double sBaxisGearScale = 100;
        //L轴联动距离
        public double sLAxisGearDistance = 0;
        //S轴联动数量
        public double sSAxisGearPosition = 100;
        //速度阶梯调整点
        public double sSpeedStepAdjust = 5;
        //接边整板切割时间BSK
        public double sNestCutingTime = 10;

        //接边方式
        public int nCutMode = 1;

        //接边保护行为
        public int bTouchPanelStopCV = 1;

        //是否使能剩余距离报警
        public bool bSoftDisWarningEnable = false;

        //剩余距离报警
        public double dSoftWanringDistance = 20;

        //是否开启接边锯齿机制
        public bool bOpenSawtoothOnlineCut = false;

        //接边速度
        public double dVAxisMoveSpeed = 0;
        public double dBAxisMoveSpeed = 0;

        // 双头相关
        public bool bVB_MoveEnable = false;

        // 龙门控制
        public bool bGantryControlEnable = false;

        //静态构造，进入时读一次
        static OnlineCutParaSt()
        {
            // The read method is private, so this is the only point where the file is loaded.
            ReadParaFromXml();
        }

        /// <summary>
        /// 从Xml文件中更新
        /// </summary>
        private static void ReadParaFromXml()
        {
            try
            {
                if (File.Exists(strFilePath))
                {
                    // Fields missing from the file keep the defaults declared above.
                    onlineCutParaSt = EMXMLConfig.ReadXMLFile<OnlineCutParaSt>(strFilePath);
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true);
                // Falls back to defaults, so callers never see a null instance.
                onlineCutParaSt = new OnlineCutParaSt();
            }
        }
        //写入xml文件
        public static void Write2File()
        {
            try
            {
                // Writes only public instance fields; write errors are logged and not thrown.
                EMXMLConfig.WriteXMLFile<OnlineCutParaSt>(strFilePath, onlineCutParaSt);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + strFilePath, true);
            }
        }
    }
}
