/*
 * Holds dust-extraction settings in a shared object loaded from an XML file during type
 * initialization and saved back under a lock. The settings class splits the area into rows and
 * columns whose inner dividing lines are stored as fractions in two 16-entry arrays. These are
 * filled either evenly by InitInnerLinesX/Y or from caller-supplied values by
 * SetCustomerIntervalX/Y.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class DedustParaV2
    {
        public static DedustingParamterV2 dedustingParamter;

        /// <summary>
        /// Guards SaveFile so two threads saving at once do not write the file concurrently.
        /// </summary>
        private static object saveFileLock;

        public static string DedustingFilePath;

        public static bool IsAllowedWrite;

        static DedustParaV2()
        {

            DedustingFilePath= Application.StartupPath + "\\MachineConfigParamters\\DedustingParamterV2.xml";

            saveFileLock = new object();
            IsAllowedWrite = true;
            try
            {
                if (File.Exists(DedustingFilePath))
                {
                    dedustingParamter = EMXMLConfig.ReadXMLFile<DedustingParamterV2>(DedustingFilePath);
                }
                else
                {
                    dedustingParamter = new DedustingParamterV2();
                }
            }
            catch (Exception ex) 
            {
                dedustingParamter = new DedustingParamterV2();
                EMLogger.LogException(ex.Message, true);
            }
        }
        public static void DownloadLurateParameter()
        {
        }

        public static void SaveFile()
        {
            lock (saveFileLock)
            {
                try
                {
                    EMXMLConfig.WriteXMLFile(DedustingFilePath, dedustingParamter);
                }
                catch (Exception ex)
                {
                    EMLogger.LogException( ex.Message+ "==>"+DedustingFilePath, true);
                }
            }
           
        }
    }

    [XmlRoot("DedustingParamterV2")]
    public class DedustingParamterV2
    {
        public bool bDustOutputEnable = true;

        public int rows = 4;

        public int cols = 1;

        public bool bOnlyCutDust = true;

        public bool bEnableDustoffDelay = true;

        public double dDustOffDelayTime = 3000;

        //每行每列除边的预排版距离
        public double dOverLayX = 20;
        //每行每列除边的预排版距离
        public double dOverLayY = 20;

        public int DividedType = 0;

        /// <summary>
        /// Fixed at 16 slots per axis: InitInnerLines writes rows−1 or cols−1 entries and
        /// SetCustomerInterval writes rows or cols entries, and both must stay within these 16;
        /// each entry is a fraction of the full extent, e.g. 0.5 is halfway.
        /// </summary>
        public double[] InnerLinesXPercent = new double[16];
        public double[] InnerLinesYPercent = new double[16];

        public DedustingParamterV2()
        {
            // Presets three Y dividers matching the default rows = 4, so InitInnerLinesY leaves
            // them as they are; the X array stays all zero, which with the default cols = 1 needs
            // no dividers.
            InnerLinesYPercent[0] = 0.25;
            InnerLinesYPercent[1] = 0.50;
            InnerLinesYPercent[2] = 0.75;
        }
        //计算出内线X坐标
        public void InitInnerLinesX(double machineWidth)
        {
           
            if (cols <= 1) //只有一列  
            {
                cols = 1;
            }

            // Even spacing is filled only when the first entry is not positive, so values loaded
            // from file or set by SetCustomerIntervalX survive; e.g. cols = 4 adds 0.25 three
            // times, giving 0.25, 0.5, 0.75.
            if (InnerLinesXPercent[0] <= 0)
            {
                double tmpX = 0;
                for (int i = 0; i < cols - 1; i++)
                {
                    tmpX += (1.0 / cols);
                    InnerLinesXPercent[i] = tmpX;
                }
            }           
        }
        //计算出内线Y坐标
        public void InitInnerLinesY(double machineHeight)
        {
            if (rows <= 1) //只有一行
            {
                rows = 1;
            }
            if (InnerLinesYPercent[0] <= 0)
            {
                double tmpY = 0;
                for (int i = 0; i < rows - 1; i++)
                {
                    tmpY += (1.0 / rows);
                    InnerLinesYPercent[i] = tmpY;
                }
            }
        }

        /// <summary>
        /// Copies the first cols values as given, with no checks; intervalX must hold at least cols
        /// entries.
        /// </summary>
        public void SetCustomerIntervalX(double[] intervalX)
        {
            for (int i = 0; i < cols; i++)
            {
                InnerLinesXPercent[i] = intervalX[i];
            }
        }

        public void SetCustomerIntervalY(double[] intervalY)
        {
            for (int i = 0; i < rows; i++)
            {
                InnerLinesYPercent[i] = intervalY[i];
            }
        }
    }
}
