/*
 * Holds a set of Unix-style absolute file paths as one serialized object, loaded at type
 * initialization from PathManager.xml and saved back by Write2File. Each path field starts with a
 * built-in default. When present and readable, the file replaces the whole instance, and read or
 * write failures are only logged.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace SelmeVio
{
    public class PathManager
    {
        public static PathManager inst;
        public static string FilePath;

        static PathManager()
        {
            // The default instance is created before the read, so a missing or unreadable file
            // leaves every path at its default.
            inst = new PathManager();
            FilePath= Application.StartupPath + "\\MachineConfigParamters\\PathManager.xml";
            ReadPathConfigFormXML();
        }

        public static void ReadPathConfigFormXML()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    // Elements absent from the file keep the field defaults, so newly added path
                    // fields still get values when older files are loaded.
                    inst= EMXMLConfig.ReadXMLFile<PathManager>(FilePath);
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("PathManager.ReadPathConfigFormXML():" + ex.Message, true);
            }
        }

        public static void Write2File()
        {
            try
            {
                EMXMLConfig.WriteXMLFile<PathManager>(FilePath, inst);
            }
            catch (Exception ex)
            {
                EMLogger.LogException("PathManager.Write2File():" + ex.Message + "==>" + FilePath, true);
            }
        }

        /// <summary>
        /// All paths are plain strings under the same home directory; nothing here checks that they
        /// exist or passes them through Path APIs, so they stay in forward-slash form on Windows.
        /// </summary>
        public string strLinuxCustomAlarm= "/home/cncuser/LaserCnc/config/Default/haltype.ini";
        public string strLinuxRunFramework = "/home/cncuser/LaserCnc/nc_files/runframework.ngc";
        public string strLinuxRunFramework2 = "/home/cncuser/LaserCnc/nc_files/runframework2.nc";
        public string strLinuxAutoModeEndPos = "/home/cncuser/LaserCnc/nc_files/endpos.ngc";
        public string strLinuxContinueCutting = "/home/cncuser/LaserCnc/nc_files/continued_cutting.nc";
        public string strLinuxAutoNozzle = "/home/cncuser/LaserCnc/nc_files/autoNozzle.nc";
        public string strLinuxBackToMarkPt = "/home/cncuser/LaserCnc/nc_files/BackToMarkPos.nc";
        public string strLinuxBackToMoreMarkPt = "/home/cncuser/LaserCnc/nc_files/BackToMoreMarkPos.nc";
        public string strLinuxHomedBackToMarkPt = "/home/cncuser/LaserCnc/nc_files/HomedBackToMarkPos.nc";
        public string strLinuxBackToEdgeStartPos = "/home/cncuser/LaserCnc/nc_files/BackToEdgeStartPos.nc";
        public string strLinuxFunctionStart= "/home/cncuser/LaserCnc/nc_files/function_start.ngc";
        public string strLinuxFunctionEnd= "/home/cncuser/LaserCnc/nc_files/function_end.ngc";
        /// <summary>
        /// Field name prefixes vary (strLinux, strFtp, others); the prefix only affects the XML
        /// element name and does not change how a path is handled here.
        /// </summary>
        public string strFtpPerster = "/home/cncuser/LaserCnc/nc_files/Calibrating_PresterCurve.nc";
        public string strLinuxNestingSetCurPosCutting = "/home/cncuser/LaserCnc/nc_files/CutFromSelePoint.nc";
        public string strLinuCutOffNgcPath = "/home/cncuser/LaserCnc/nc_files/cutoff.ngc";
        public string strLinuxOnekeyCutOffPath = "/home/cncuser/LaserCnc/nc_files/CutOffOnekey.nc";
        public string strFtpCutLineTeachFile = "/home/cncuser/LaserCnc/nc_files/CutLineTeach.nc";
        public string strFtpAutoNcFile = "/home/cncuser/LaserCnc/nc_files/CNCexe.nc";
        public string strFtpMDINCFile = "/home/cncuser/LaserCnc/nc_files/MDIexe.ngc";
        public string strFtpParamterFile= "/home/cncuser/LaserCnc/config/Default/lasercnc.ini";
        public string strFtpNCParamterFile = "/home/cncuser/LaserCnc/config/Default/NcConfig.ini";
        public string strFtpOxDaFile = "/home/cncuser/LaserCnc/config/Default/oxygenDAPara.ini";
        public string strFtpPoDaFile = "/home/cncuser/LaserCnc/config/Default/PowerDAPara.ini";
        public string strFtpCutEdgeFile = "/home/cncuser/LaserCnc/nc_files/autoCrop.nc";
        public string strFtpAutoFindEdgeTempteFile = "/home/cncuser/LaserCnc/nc_files/autoFind.nc";
        public string strCheckArcFile = "/home/cncuser/CircleRoundCheck.txt";

        /// <summary>
        /// These two sit beside the INI files in the same Default config directory.
        /// </summary>
        public string strLinuxHalFilePath= "/home/cncuser/LaserCnc/config/Default/hal_component.hal";
        public string strLinuxXmlFilePath= "/home/cncuser/LaserCnc/config/Default/ethercat_config.xml";

        public string strXAxisCompenFile = "/home/cncuser/LaserCnc/config/Default/XCompenFile.ini";
        public string strYAxisCompenFile = "/home/cncuser/LaserCnc/config/Default/YCompenFile.ini";
        /// <summary>
        /// These two sit directly in the home directory, outside the LaserCnc tree.
        /// </summary>
        public string strRecordTc= "/home/cncuser/record_tc.txt";
        public string strRecordEndPoint= "/home/cncuser/record_endpoint.txt";

        /// <summary>
        /// Like every field here, renaming it changes its XML element, so a value stored under the
        /// old name is ignored on load.
        /// </summary>
        public string  strUserDefineProcess = "/home/cncuser/LaserCnc/nc_files/UserDefineProcess.nc";
    }
}
