/*
 * Holds the input-signal logic settings in static ParaDatas, loaded from InputSignalConfig.of in
 * MachineConfigParamters. They are read once on first class use and again whenever OnReadFile is
 * invoked as an ObserverReadFile. Write2File saves the current values.
 */
using System;
using EMLoggerOp;
using EMUtils;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    public class InputPanelSignalConfig : ObserverReadFile
    {
        /// <summary>
        /// Starts as defaults, so it stays usable if the file never exists.
        /// </summary>
        public static InputSignalConfigPara ParaDatas = new InputSignalConfigPara();

        public static string ofFilePath;

        static InputPanelSignalConfig()
        {
            ofFilePath = Application.StartupPath + "\\" + "MachineConfigParamters" + "\\" + "InputSignalConfig.of";
            ReadInputSignalConfigFromXML();
        }

        /// <summary>
        /// Instance entry point for the observer; it only re-runs the static read.
        /// </summary>
        public void OnReadFile()
        {
            ReadInputSignalConfigFromXML();
        }

        public static void ReadInputSignalConfigFromXML()
        {
            try
            {
                // A missing file leaves ParaDatas as it was, either defaults or the last
                // successful read.
                if (File.Exists(ofFilePath))
                {
                    ParaDatas = EMXMLConfig.ReadXMLFile<InputSignalConfigPara>(ofFilePath);
                }
            }
            catch (Exception ex)
            {
                // Read errors are rethrown wrapped. When this happens during the static
                // constructor, callers see a TypeInitializationException.
                throw new Exception("InputSignalConfig.ReadInputSignalConfigFromXML函数发生异常:" + ex.Message);
            }
        }

        public static void Write2File()
        {
            try
            {
                // Creates the folder first so the write cannot fail on a missing directory.
                if (!System.IO.Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }

                EMXMLConfig.WriteXMLFile<InputSignalConfigPara>(ofFilePath, ParaDatas);
            }
            catch (Exception ex)
            {
                // Write errors are logged and swallowed, so callers cannot tell the save failed.
                EMLogger.LogException(ex.Message + "==>" + ofFilePath, true);
                return;
            }
        }


    }
}
