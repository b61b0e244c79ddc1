/*
 * Keeps the resume point of an interrupted job as one shared BreakInfo record, stored in an XML
 * file under BreakTask. The static constructor calls ReadFile, which creates the folder and then
 * loads the file or falls back to a fresh record. Because of this, the folder exists before
 * SaveFile or SaveRegistPauseJob can run. SaveFile writes the shared record back, while
 * SaveRegistPauseJob writes a record supplied by the caller to a second file in the same folder.
 * Errors are logged instead of thrown.
 */
using System;
using EMUtils;
using EMLoggerOp;
using EMUtils._02_FileOp.Ext;

namespace SelmeVio
{
    public class _93_BreakInfoParamter
    {
        /// <summary>
        /// 断点续割数据
        /// </summary>
        public static BreakInfo BreakInfoParamter;

        public static string BreakInfoParamterFilePath = System.Windows.Forms.Application.StartupPath + "\\BreakTask\\breakJobInfo.xml";

        static _93_BreakInfoParamter()
        {
            ReadFile();
        }

        /// <summary>
        /// Creating the folder here is what lets SaveFile skip that step. An unreadable file is
        /// logged and replaced in memory by defaults, but it stays on disk until the next SaveFile.
        /// </summary>
        public static void ReadFile()
        {
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\BreakTask\\"))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\BreakTask\\");
            }
            try
            {
                if (System.IO.File.Exists(BreakInfoParamterFilePath))
                {
                    BreakInfoParamter = EMXMLConfig.ReadXMLFile<BreakInfo>(BreakInfoParamterFilePath);
                }
                else
                {
                    BreakInfoParamter = new BreakInfo();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + BreakInfoParamterFilePath, true);
                BreakInfoParamter = new BreakInfo();
            }
        }

        public static void SaveFile()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(BreakInfoParamterFilePath, BreakInfoParamter);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + BreakInfoParamterFilePath, true);
            }
        }

        /// <summary>
        /// 这里这里存放的是用于寄存器传递参数的backup文件，为断点续割做准备
        /// </summary>
        /// <param name="obj"></param>
        public static void SaveRegistPauseJob(BreakInfo obj)
        {
            // Writes obj only; BreakInfoParamter and its file are left untouched.
            string mPath = System.Windows.Forms.Application.StartupPath + "\\BreakTask\\breakJobInfoForRegister.xml";
            try
            {
                EMXMLConfig.WriteXMLFile(mPath, obj);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + mPath, true);
            }
        }
    }

    /// <summary>
    /// Plain fields serialized as the file's content. All of them start at zero or false, which is
    /// also what a missing or unreadable file produces.
    /// </summary>
    public class BreakInfo
    {
        public double XPos = 0;
        public double YPos = 0;
        public double CoordXPos = 0;
        public double CoordYPos = 0;
        public int OutlineNumber = 0;
        public double FindEdgeAngle = 0;
        public bool isG00 = false;
        public bool RunSlagFun = false;
    }
}
