/*
 * Loads laser spot-test settings from an XML file at type initialization and saves them back with
 * Write2File, which first creates the folder. A missing file yields defaults, and a failed read is
 * logged before doing the same.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class SpotTestParamtersOp
    {
        private static string ofFilePath;
        public static SpotTestParamters spotTestParamters;

        static SpotTestParamtersOp()
        {
            ofFilePath = Application.StartupPath + "\\MachineConfigParamters\\SpotTestParamters.of";
            try
            {
                if (File.Exists(ofFilePath))
                {
                    // The read object replaces the shared instance wholesale; values absent from
                    // the file keep the class defaults.
                    spotTestParamters = EMXMLConfig.ReadXMLFile<SpotTestParamters>(ofFilePath);                   
                }
                else
                {
                    spotTestParamters = new SpotTestParamters();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + ofFilePath, true);
                spotTestParamters = new SpotTestParamters();
            }
        }
        public static void Write2File()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<SpotTestParamters>(ofFilePath, spotTestParamters);
            }
            catch (Exception ex)
            {
                // Errors are logged with the file path and not rethrown.
                EMLogger.LogException(ex.Message + "==>" + ofFilePath, true);
            }
        }
    }


    /// <summary>
    /// The root element name is fixed, so the file's root stays SpotTestParamters even if the class
    /// is renamed.
    /// </summary>
    [XmlRoot("SpotTestParamters")]
    public class SpotTestParamters
    {
        /// <summary>
        /// 功率
        /// </summary>
        public int nPower = 1000;
        /// <summary>
        /// 占空比
        /// </summary>
        public double dDuty = 20;
        /// <summary>
        /// 频率
        /// </summary>
        public int nFrequency = 5000;
        /// <summary>
        /// 打孔时间
        /// </summary>
        public int nLaserTime = 100;
        
    }
}
