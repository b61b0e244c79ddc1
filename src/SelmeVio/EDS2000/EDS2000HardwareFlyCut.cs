/*
 * Holds the fly-cut parameter set in one static instance. The instance is loaded from an XML file
 * when the class is first touched and falls back to defaults when the file is missing or
 * unreadable. It is clamped to its limits after loading and again before every save. A helper also
 * converts millimetres into a 16-bit pulse count from the X and Y axis settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EMLoggerOp;
using System.Xml.Serialization;
using SelmeVio.WriteIni;

namespace SelmeVio.EDS2000
{
    public class EDS2000HardwareFlyCut
    {
        public static EDS2000FlyCutParamter eds2000FlyCutParamter;
        public static string EDS2000FlyCutFilePath = Application.StartupPath + "\\MachineConfigParamters\\EDS2000FlyCutParamter.xml";
        /// <summary>
        /// Clamping runs after either branch, so even a file holding out-of-range tolerances yields
        /// values inside paraLimits.
        /// </summary>
        static EDS2000HardwareFlyCut()
        {
            try
            {
                if (File.Exists(EDS2000FlyCutFilePath))
                {
                    eds2000FlyCutParamter = EMXMLConfig.ReadXMLFile<EDS2000FlyCutParamter>(EDS2000FlyCutFilePath);
                }
                else
                {
                    eds2000FlyCutParamter = new EDS2000FlyCutParamter();
                }
            }
            catch (Exception ex)
            {
                eds2000FlyCutParamter = new EDS2000FlyCutParamter();
                EMLoggerOp.EMLogger.LogException("EDS2000HardwareFlyCut文件没有找到，下发默认文件：" + ex.Message, true);
            }
            LimitParametersToRange();
        }

        /// <summary>
        /// Uses the summed pulses per revolution over the summed thread pitch of X and Y. Example:
        /// 10000 pulses and 5 mm on each axis give 20000/10 = 2000 counts per mm, so 1.5 mm gives
        /// 3000.
        /// </summary>
        public static ushort mmToCount(double mmValue)
        {
            double aPus = XYZABConfig.xyzabConfigPara.axisX.sCNCAxisPlusePerCircle;
            double aMm = XYZABConfig.xyzabConfigPara.axisX.sCNCAxisThreadPitch;
            double bPus = XYZABConfig.xyzabConfigPara.axisY.sCNCAxisPlusePerCircle;
            double bMm = XYZABConfig.xyzabConfigPara.axisY.sCNCAxisThreadPitch;
            double outData = mmValue / (aMm + bMm) * (aPus + bPus);
            // Results at or above 65535 saturate at the ushort maximum, and zero or negative ones
            // become 1, so a count of 0 is never returned.
            if (outData >= 65535)
            {
                outData = 65535;
            }
            else if (outData <= 0)
            {
                outData = 1;
            }
            return Convert.ToUInt16(outData);
        }

        public static void LimitParametersToRange()
        {
            eds2000FlyCutParamter.nFlyToleranceSmall = EMUtils.UtilFunctions.LimitToRange<double>(eds2000FlyCutParamter.nFlyToleranceSmall, eds2000FlyCutParamter.paraLimits.fSmallMin, eds2000FlyCutParamter.paraLimits.fSmallMax);
            eds2000FlyCutParamter.nFlyToleranceBig = EMUtils.UtilFunctions.LimitToRange<double>(eds2000FlyCutParamter.nFlyToleranceBig, eds2000FlyCutParamter.paraLimits.fBigMin, eds2000FlyCutParamter.paraLimits.fBigMax);
        }

        /// <summary>
        /// Clamps before writing so the file never stores tolerances outside their limits; a write
        /// failure is logged, not thrown.
        /// </summary>
        public static void SaveFile()
        {
            LimitParametersToRange();
            try
            {
                EMXMLConfig.WriteXMLFile<EDS2000FlyCutParamter>(EDS2000FlyCutFilePath, eds2000FlyCutParamter);
            }
            catch (Exception ex)
            {
                EMLogger.LogException("EDS2000HardwareFlyCut.SaveFile函数出错：" + ex.Message + "==>" + EDS2000FlyCutFilePath, true);
            }
        }

    }
    public class EDS2000FlyCutParamter
    {
        public double nFlyToleranceSmall = 0.08;
        public double nFlyToleranceBig = 0.8;
        public bool bOpenEDS2000FlyCut = true;
        public short g_nFlyCutType = 0;
        public short g_nMicroConnectType = 0;//连接方式
        public bool bCheckboxEDS300HeartVisible = false;//烧录显示
        public bool bEDS3000CapHeartEnable = true;//开启电容、心电图
        public short nEDS3000Num = 0;//启动通道：0：通道1、1：通道2   (2)

        public EDS2000FlyCutParamterLimits paraLimits = new EDS2000FlyCutParamterLimits();

    }
    /// <summary>
    /// Default bounds: the small tolerance is kept within 0.005 to 0.2 and the big one within 0.3
    /// to 3.
    /// </summary>
    public class EDS2000FlyCutParamterLimits
    {
        public double fSmallMin = 0.005;
        public double fSmallMax = 0.2;
        public double fBigMin = 0.3;
        public double fBigMax = 3;

    }
}
