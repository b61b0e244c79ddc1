/*
 * Stores one configuration string as a shared instance in an XML file under
 * MachineConfigParamters. The static constructor loads this application's copy when it is present.
 * An overload can instead load the same file from another base folder. Either read replaces the
 * shared instance, which Write2File later saves to this application's path.
 */
using EMLoggerOp;
using System;
using EMUtils;
using EMUtils._02_FileOp.Ext;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    public class _92_ConfigMacidFile
    {
        /// <summary>
        /// Defaults to a single space, and that value stays in effect when no file has been read.
        /// </summary>
        public string StrConfigMacid = " ";

        public static _92_ConfigMacidFile ConfigMacidFile = new _92_ConfigMacidFile();
        public static string ConfigMacidFilePath = System.Windows.Forms.Application.StartupPath + "\\MachineConfigParamters\\ConfigMacidFile.of";

        static _92_ConfigMacidFile()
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

                EMXMLConfig.WriteXMLFile(ConfigMacidFilePath, ConfigMacidFile);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + ConfigMacidFilePath, true);
            }
        }

        public static void ReadAuxiliaryConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(ConfigMacidFilePath))
                {
                    ConfigMacidFile = EMXMLConfig.ReadXMLFile<_92_ConfigMacidFile>(ConfigMacidFilePath);
                }

            }
            catch (Exception ex)
            {
                throw (new Exception("_92_ConfigMacidFile.ReadAuxiliaryConfigFromXML:" + ex.Message));
            }
        }
        /// <summary>
        /// str is a base folder given without a trailing separator, since the appended path starts
        /// with a backslash. Returns true only when that file exists and loads, false when it is
        /// missing, and rethrows wrapped on a read error.
        /// </summary>
        public static bool ReadAuxiliaryConfigFromXML(string str)
        {
            try
            {
                if (System.IO.File.Exists(str + "\\MachineConfigParamters\\ConfigMacidFile.of"))
                {
                    // After this, Write2File writes the loaded value to ConfigMacidFilePath, so
                    // loading and then saving copies the string into this application's own file.
                    ConfigMacidFile = EMXMLConfig.ReadXMLFile<_92_ConfigMacidFile>(str + "\\MachineConfigParamters\\ConfigMacidFile.of");
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw (new Exception("_92_ConfigMacidFile.ReadAuxiliaryConfigFromXML:" + ex.Message));
            }
            return false;
        }
    }
}
