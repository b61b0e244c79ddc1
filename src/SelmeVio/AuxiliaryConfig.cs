/*
 * Holds auxiliary machine settings in three parameter groups as one shared instance stored in an
 * XML file under MachineConfigParamters. The static field initializers create a default instance
 * and set the path. The static constructor then replaces that instance with the file's contents
 * when the file exists. OnReadFile and ReadAuxiliaryConfigFromXML reload the instance, and
 * Write2File serializes it back while holding LockObj.
 */
using EMLoggerOp;
using System;

namespace SelmeVio
{
    public class AuxiliaryConfig : ObserverReadFile
    {
        /// <summary>
        /// 系统辅助参数
        /// </summary>
        public static AuxiliaryConfig auxiliaryParaConfig = new AuxiliaryConfig();

        public GasParamter gasParamter = new GasParamter();
        public PLCParameter auxiliaryParameter = new PLCParameter();
        public FocusDAParmters focusDAParmters = new FocusDAParmters();

        public static string AuxiliaryConfigFilePath = System.Windows.Forms.Application.StartupPath + "\\MachineConfigParamters\\AuxiliaryConfigPara.of";

        /// <summary>
        /// 锁对象
        /// </summary>
        public static object LockObj = new object();

        /// <summary>
        /// Runs after the field initializers, so the path is set and a default instance already
        /// exists. A read failure thrown here surfaces as a TypeInitializationException.
        /// </summary>
        static AuxiliaryConfig()
        {
            ReadAuxiliaryConfigFromXML();
        }

        /// <summary>
        /// Replaces the static auxiliaryParaConfig rather than updating this object, so any
        /// references to the old instance keep the old values.
        /// </summary>
        public void OnReadFile()
        {
            ReadAuxiliaryConfigFromXML();
        }


        public static void Write2File()
        {
            // The lock only keeps concurrent writers apart; ReadAuxiliaryConfigFromXML does not
            // take it.
            lock (LockObj)
            {
                try
                {
                    if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "/MachineConfigParamters"))
                    {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "/MachineConfigParamters");
                    }

                    EMXMLConfig.WriteXMLFile(AuxiliaryConfigFilePath, auxiliaryParaConfig);
                }
                catch (Exception ex)
                {
                    EMLogger.LogException(ex.Message + "==>" + AuxiliaryConfigFilePath, true);
                }
            }
        }

        /// <summary>
        /// A missing file leaves the current instance unchanged. Any read error is rethrown wrapped
        /// with the method name, whereas Write2File only logs its errors.
        /// </summary>
        public static void ReadAuxiliaryConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(AuxiliaryConfigFilePath))
                {

                    auxiliaryParaConfig = EMXMLConfig.ReadXMLFile<AuxiliaryConfig>(AuxiliaryConfigFilePath);
                }
            }
            catch (Exception ex)
            {
                throw (new Exception("AuxiliaryConfig.ReadAuxiliaryConfigFromXML:" + ex.Message));
            }
        }

    }

}
