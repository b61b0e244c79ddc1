/*
 * Loads switch-board cycle-test counters from an XML file at type initialization, using defaults
 * if the file is missing or unreadable, and writes them back through SaveFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using EMLoggerOp;

namespace SelmeVio
{
    public class SwitchBoardCycleTestParamterOp
    {
        /// <summary>
        /// Shared counters object, assigned in each branch of the static constructor.
        /// </summary>
        public static SwitchBoardCycleTestParamterSt st;
        public static string strFilePath;

        static SwitchBoardCycleTestParamterOp()
        {
            strFilePath = Application.StartupPath + "\\MachineConfigParamters\\SwitchBoardCycleTestParamter.of";
            try
            {
                if (File.Exists(strFilePath))
                {
                    st = EMXMLConfig.ReadXMLFile<SwitchBoardCycleTestParamterSt>(strFilePath);
                }
                else
                {
                    st = new SwitchBoardCycleTestParamterSt();
                }
            }
            catch (Exception ex) { EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true); st = new SwitchBoardCycleTestParamterSt(); }
        }
        public static void SaveFile()
        {
            try
            {
                // Saves to the existing folder; failures are logged, not rethrown.
                EMXMLConfig.WriteXMLFile<SwitchBoardCycleTestParamterSt>(strFilePath, st);
            }
            catch (Exception ex)
            {

                EMLogger.LogException(ex.Message + "==>SwitchBoardCycleTestParamterOpe()", true);
            }
        }

    }
    public class SwitchBoardCycleTestParamterSt
    {
        /// <summary>
        /// The finished count starts at 0 and the planned count at 10; values in the file replace
        /// both on load.
        /// </summary>
        public int nSwitchBoardCycleFinishCount = 0;
        public int nSwitchBoardCyclePlanCount = 10;

    }


}
