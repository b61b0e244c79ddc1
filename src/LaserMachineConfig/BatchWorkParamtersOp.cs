/*
 * Loads the batch-run settings once, in the static constructor, from an XML file in the
 * MachineConfigParamters folder under the application start-up directory, and writes the shared
 * instance back to the same file through SaveFile; a missing file yields defaults, and an
 * unreadable one is logged before falling back to defaults too.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using EMLoggerOp;

namespace SelmeVio
{
    public class BatchWorkParamtersOp
    {
        /// <summary>
        /// Shared settings object; the static constructor assigns it in each branch, so callers can
        /// read it once the type is initialized.
        /// </summary>
        public static BatchWorkParamtersSt st;
        private static string strFilePath;

        static BatchWorkParamtersOp()
        {
            strFilePath= Application.StartupPath + "\\MachineConfigParamters\\BatchWorkParamters.of";
            try
            {
                if (File.Exists(strFilePath))
                {
                    st = EMXMLConfig.ReadXMLFile<BatchWorkParamtersSt>(strFilePath);
                }
                else
                {
                    st = new BatchWorkParamtersSt();
                }
            }
            catch (Exception ex) { EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true); st = new BatchWorkParamtersSt(); }
        }
        public static void SaveFile()
        {
            try
            {
                EMXMLConfig.WriteXMLFile<BatchWorkParamtersSt>(strFilePath, st);
            }
            catch (Exception ex)
            {

                EMLogger.LogException(ex.Message + "==>SwitchBoardCycleTestParamterOpe()", true);
            }
        }

    }
    public class BatchWorkParamtersSt
    {

        /// <summary>
        /// Default batch project path, built from the start-up directory when the object is
        /// constructed; a value read from the file replaces it.
        /// </summary>
        public string strFilePath = Application.StartupPath +  "\\Temp\\BatchRun\\BatchRun.brproj";
    }
 

}
