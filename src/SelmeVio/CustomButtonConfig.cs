/*
 * Stores the list of user-defined buttons as one shared list, read from and written to an XML file
 * in MachineConfigParamters. The static constructor loads the file when it is present; otherwise
 * the list stays empty. OnReadFile reloads it. Read errors are rethrown wrapped, while write
 * errors are only logged.
 */
using EMLoggerOp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelmeVio
{
    public class CustomButtonConfig : ObserverReadFile
    {
        public static string CustomButtonFilePath = Application.StartupPath + "\\MachineConfigParamters\\UserCustomBtn.xml";
        public static List<CustomButton> BtnList = new List<CustomButton>();
        static CustomButtonConfig()
        {
            ReadCustomButtonConfigFromXML();
        }

        public void OnReadFile()
        {
            ReadCustomButtonConfigFromXML();
        }


        /// <summary>
        /// Replaces BtnList as a whole, so references to the previous list no longer follow the
        /// file; a missing file keeps the current list. When this runs from the static constructor,
        /// a thrown exception surfaces as a TypeInitializationException.
        /// </summary>
        public static void ReadCustomButtonConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(CustomButtonFilePath))
                {
                    BtnList = EMXMLConfig.ReadXMLFile<List<CustomButton>>(CustomButtonFilePath);
                }
            }
            catch (Exception ex)
            {
                throw (new Exception("CustomButtonConfig.ReadCustomButtonConfigFromXML:" + ex.Message));
            }
        }

        public static void Write2File()
        {
            try
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }

                EMXMLConfig.WriteXMLFile(CustomButtonFilePath, BtnList);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + CustomButtonFilePath, true);
            }
        }

    }

    /// <summary>
    /// One serialized list entry. A new instance is an unused slot labelled Spare with CmdID 401.
    /// </summary>
    public class CustomButton
    {
        public int BtnIndex = 0;
        public string FunName = "备用";
        public string EnglishFunName = "Spare";
        public int CmdID = 401;
        public int FunType = 0;
        public bool Used = false;
        public bool BaoChi = false;
        public bool IsHDIOLinked = true;
    }
}
