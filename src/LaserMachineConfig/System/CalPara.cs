/*
 * Holds a calibration success flag in a shared object read from CalPara.xml in the System folder
 * at type initialization and written back by Write2File.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class CalPara
    {
        private static string strFilePath;
        public static CalPara instance;

        static CalPara()
        {
            strFilePath = Application.StartupPath + "\\System\\CalPara.xml";
            // A default instance exists before the read, so a missing file leaves bCalSucessFlag
            // false.
            instance = new CalPara();
            ReadConfigFromXML();
        }
        private static void ReadConfigFromXML()
        {
            try
            {
                if (File.Exists(strFilePath))
                {
                    instance = EMXMLConfig.ReadXMLFile<CalPara>(strFilePath);
                }
            }
            catch (Exception ex)
            {
                // Unlike the write path, read errors are rethrown; from the static constructor
                // they reach callers as a TypeInitializationException.
                throw new Exception("ReadConfigFromXML函数发生异常:" + ex.Message);
            }
        }
        public static void Write2File()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(strFilePath, instance);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + strFilePath, true);
            }
        }

        public bool bCalSucessFlag = false;
    }
}
