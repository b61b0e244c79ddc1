/*
 * Holds the dedusting settings as one shared DedustingParamter, loaded at type initialization from
 * an XML file. It falls back to defaults when the file is missing or unreadable. SaveFile writes
 * the settings back under a private lock. A helper turns a start coordinate and a list of segment
 * lengths into cumulative boundary positions.
 */
using EMLoggerOp;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace SelmeVio
{
    public class Dedusting
    {
        public static DedustingParamter dedustingParamter;
        public static string DedustingFilePath = Application.StartupPath + "\\MachineConfigParamters\\DedustingParamter.xml";
        private static readonly object saveFileLock = new object();

        public static bool IsAllowedWrite = true;

        /// <summary>
        /// A read error is logged and replaced by defaults, so a bad file does not make type
        /// initialization fail.
        /// </summary>
        static Dedusting()
        {
            try
            {
                if (System.IO.File.Exists(DedustingFilePath))
                {
                    dedustingParamter = EMXMLConfig.ReadXMLFile<DedustingParamter>(DedustingFilePath);
                }
                else
                {
                    dedustingParamter = new DedustingParamter();
                }
            }
            catch (Exception ex)
            {
                dedustingParamter = new DedustingParamter();
                EMLogger.LogException(ex.Message, true);
            }
        }

        public static void DownloadLurateParameter()
        {
        }

        public static void SaveFile()
        {
            // Keeps concurrent saves of the shared settings apart, since every save targets the
            // same fixed file.
            lock (saveFileLock)
            {
                try
                {
                    EMXMLConfig.WriteXMLFile(DedustingFilePath, dedustingParamter);
                }
                catch (Exception ex)
                {
                    EMLogger.LogException(ex.Message + "==>" + DedustingFilePath, true);
                }
            }
        }

        /// <summary>
        /// 根据起始坐标和除尘线列表计算出每段的位置数组，每段都有起始位置和结束位置，位置数值的个数为除尘线个数+1
        /// 单段时，没有则为0
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="intervalArr"></param>
        /// <returns></returns>
        private static double[] CalcPosbyIntverval(double startPos, double[] intervalArr)
        {
            // The result has one more entry than the intervals, each entry being the running sum
            // from startPos. For example, startPos 100 with intervals {500, 600} gives {100, 600,
            // 1200}, and an empty intervalArr gives just {startPos}.
            double[] posArr = new double[intervalArr.Length + 1];
            posArr[0] = startPos;
            for (int i = 1; i < posArr.Length; i++)
            {
                posArr[i] = posArr[i - 1] + intervalArr[i - 1];
            }
            return posArr;
        }
    }


    /// <summary>
    /// XmlRoot fixes the root element name, so the file keeps this element name even if the class
    /// is renamed.
    /// </summary>
    [XmlRoot("DedustingParamter")]
    public class DedustingParamter
    {
        public bool bDedustLine1ON = false;
        public bool bDedustLine2ON = false;
        public int nIsDouble = 0;
        public int nMainAxis = 1;
        public double fStartPosMain = 0;
        public double fEndPosMain = 6000;
        public int nSegmentNubmer = 4;
        public double fStartPosSecond = 0;
        public double fEndPosSecond = 6000;

        public bool bDustOutputEnable = true;
        public bool bOnlyCutDust = false;
        public double dDustDelayTime = 0;
        public double dMainChongFuQiJianMain = 20;
        public double dSecondChongFuQiJian = 20;
        public bool bCustomerInterval = false;
        public double[] CustomerIntervalX = new double[16];
        public double[] CustomerIntervalY = new double[16];

    }
}
