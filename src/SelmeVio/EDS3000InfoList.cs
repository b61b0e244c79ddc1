/*
 * Keeps a list of per-slave logical axis entries as a shared instance stored in an XML file. No
 * static constructor loads it, so Instance is an empty list until ReadFromXml is called.
 * ReadFromXml replaces Instance with the file's contents, or with an empty list when the file is
 * missing or unreadable. Write2Xml serializes it back and logs any error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EMLoggerOp;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class EDS3000InfoList
    {
        /// <summary>
        /// 其他项
        /// </summary>
        public List<LogicInfo> EDS3000LogicList = new List<LogicInfo>();

        private static string EDS3000LogicListFilePath = Application.StartupPath + "\\MachineConfigParamters\\EDS3000LogicListFile.xml";

        public static EDS3000InfoList Instance = new EDS3000InfoList();

        public static void ReadFromXml()
        {
            try
            {
                if (System.IO.File.Exists(EDS3000LogicListFilePath))
                {
                    Instance = EMXMLConfig.ReadXMLFile<EDS3000InfoList>(EDS3000LogicListFilePath);
                }
                else
                {
                    Instance = new EDS3000InfoList();
                }
            }
            catch (Exception ex)
            {
                Instance = new EDS3000InfoList();
                EMLogger.LogException(ex.Message, true);
            }
        }

        public static void Write2Xml()
        {
            try
            {
                // Does not create MachineConfigParamters first, so if that folder is missing the
                // write fails and is only logged.
                EMXMLConfig.WriteXMLFile(EDS3000LogicListFilePath, Instance);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + EDS3000LogicListFilePath, true);
            }
        }
    }
}
