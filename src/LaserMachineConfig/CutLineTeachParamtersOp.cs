/*
 * Keeps the cut-line teaching settings, including a list of taught X/Y points, in one shared
 * object loaded at type initialization from an XML file under MachineConfigParamters. The static
 * constructor falls back to a new default object when the file is absent, or logs and falls back
 * when reading throws. Write2File creates the folder if needed and serializes the shared object
 * back to the same path.
 */
using EMLoggerOp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class CutLineTeachParamtersOp
    {
        private static string ofFilePath;
        public static CutLineTeachParamterSt cutLineTeachParamterSt;

        static CutLineTeachParamtersOp()
        {
            ofFilePath = Application.StartupPath + "\\MachineConfigParamters\\CutLineTeachParamters.of";
            try
            {
                if (File.Exists(ofFilePath))
                {
                    cutLineTeachParamterSt = EMXMLConfig.ReadXMLFile<CutLineTeachParamterSt>(ofFilePath);
                }
                else
                {
                    cutLineTeachParamterSt = new CutLineTeachParamterSt();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + ofFilePath, true);
                cutLineTeachParamterSt = new CutLineTeachParamterSt();
            }
        }
        public static void Write2File()
        {
            try
            {
                // Creating the folder first lets the first save succeed where this file has never
                // been stored; Windows accepts the forward slash here as a separator.
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<CutLineTeachParamterSt>(ofFilePath, cutLineTeachParamterSt);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + ofFilePath, true);
            }
        }
    }


    [XmlRoot("CutLineTeachParamterSt")]
    public class CutLineTeachParamterSt
    {
        /// <summary>
        /// Set in the constructor, so a fresh object starts with an empty list rather than null.
        /// </summary>
        public List<CutLinePoint> ptList { get; set; }

        public bool bShowMachineRange = false;
       
        public int nBackToSetPosAfterCutLine = 0;//0：复位点   1：设置点
        public bool bIsOpenedCutLineTeachForm = false;      
        public bool bStartSelectFlag = false;
        public bool bEndSelectFlag = false;  
        
        public CutLineTeachParamterSt()
        {
            ptList = new List<CutLinePoint>();
        }
       
    }

    [XmlRoot("CutLinePoint")]
    public class CutLinePoint
    {
        public double dX;
        public double dY;
        /// <summary>
        /// Parameterless constructor, which XmlSerializer requires to rebuild points from the file.
        /// </summary>
        public CutLinePoint()
        {
            dX = 0;
            dY = 0;
        }

        public CutLinePoint(double x, double y)
        {
            this.dX = x;
            this.dY = y;
        }
    }

}
