/*
 * Stores a single save flag for the configuration tool as a shared instance in an XML file under
 * MachineConfigParamters. The static constructor replaces the default instance with the file's
 * contents when the file exists. Write2File creates the folder if needed and writes the shared
 * instance back. Read errors are rethrown wrapped, while write errors are only logged.
 */
using System;
using EMLoggerOp;
using EMUtils;

namespace SelmeVio
{
    public class _91_ConfigToolFile
    {
        public bool CinfigToolSavaFlag = true;

        public static _91_ConfigToolFile ConfigToolFile = new _91_ConfigToolFile();
        public static string ConfigToolSaveFilePath = System.Windows.Forms.Application.StartupPath + "\\MachineConfigParamters\\ConfigToolSaveFile.of";

        static _91_ConfigToolFile()
        {
            ReadAuxiliaryConfigFromXML();
        }


        public static void Write2File()
        {
            try
            {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "/MachineConfigParamters"))
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "/MachineConfigParamters");
                }

                EMXMLConfig.WriteXMLFile(ConfigToolSaveFilePath, ConfigToolFile);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + ConfigToolSaveFilePath, true);
            }
        }

        /// <summary>
        /// A missing file keeps CinfigToolSavaFlag at its default of true. A read error thrown from
        /// the static constructor surfaces as a TypeInitializationException.
        /// </summary>
        public static void ReadAuxiliaryConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(ConfigToolSaveFilePath))
                {
                    ConfigToolFile = EMXMLConfig.ReadXMLFile<_91_ConfigToolFile>(ConfigToolSaveFilePath);
                }
            }
            catch (Exception ex)
            {
                throw (new Exception("_91_ConfigToolFile.ReadAuxiliaryConfigFromXML:" + ex.Message));
            }
        }
    }
}
