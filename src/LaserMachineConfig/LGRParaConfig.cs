/*
 * Loads gas alarm settings into a shared object from an XML file at type initialization and writes
 * them back on request, logging any read or write failure instead of throwing.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    public class LGRParaConfig
    {
        public static LGRConfigParas ParaDatas;

        public static string FilePath;

        static LGRParaConfig()
        {
            // Defaults are created before the read, so a missing or unreadable file leaves them in
            // place; ReadLGRConfigFromXML can also be called later to replace the object with the
            // file's contents.
            ParaDatas = new LGRConfigParas();
            FilePath= Application.StartupPath + "\\MachineConfigParamters\\LGRParas.xml";
            ReadLGRConfigFromXML();
        }

        public static void ReadLGRConfigFromXML()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    ParaDatas = EMXMLConfig.ReadXMLFile<LGRConfigParas>(FilePath);                   
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("LGRParaConfig.ReadLGRConfigFromXML():" + ex.Message, true);
            }           
        }
        

        public static void Write2File()
        {
            try
            {
                // Creates the folder first so the first save can succeed.
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile(FilePath, ParaDatas);
            }
            catch (Exception ex)
            {
                EMLogger.LogException("LGRParaConfig.Write2File():" + ex.Message + "==>" + FilePath, true);
            }
        }
        
    }

    public class LGRConfigParas
    {
        public bool bCloseGasWarnAlarm = true;

        public bool bCloseGasAlarm = true;

        public double dGasWarnDelay = 3000;

        public double dGasAlarmDelay = 3000;
    }
}
