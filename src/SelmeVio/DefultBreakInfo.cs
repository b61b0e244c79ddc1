/*
 * Uses the same load-or-default and save pattern as the break-point store, but for a default track
 * resume record. The record is kept in its own DefultBreakTask folder under the same file name,
 * breakJobInfo.xml. The static constructor creates the folder and loads the file, so SaveFile can
 * write without checking for the folder. Load errors fall back to a fresh record, and all errors
 * are logged rather than thrown.
 */
using System;
using EMUtils;
using EMLoggerOp;
using EMUtils._02_FileOp.Ext;

namespace SelmeVio
{
    public class _94_DefultBreakInfoParamter
    {
        /// <summary>
        /// 默认轨迹续割数据
        /// </summary>
        public static DefultBreakInfo DefultBreakInfoParamter;

        public static string DefultBreakInfoParamterFilePath = System.Windows.Forms.Application.StartupPath + "\\DefultBreakTask\\breakJobInfo.xml";

        static _94_DefultBreakInfoParamter()
        {
            ReadFile();
        }

        /// <summary>
        /// After this runs, DefultBreakInfoParamter holds either the file's contents or a new
        /// record with zero and false values.
        /// </summary>
        public static void ReadFile()
        {
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\DefultBreakTask\\"))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\DefultBreakTask\\");
            }
            try
            {
                if (System.IO.File.Exists(DefultBreakInfoParamterFilePath))
                {
                    DefultBreakInfoParamter = EMXMLConfig.ReadXMLFile<DefultBreakInfo>(DefultBreakInfoParamterFilePath);
                }
                else
                {
                    DefultBreakInfoParamter = new DefultBreakInfo();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + DefultBreakInfoParamterFilePath, true);
                DefultBreakInfoParamter = new DefultBreakInfo();
            }
        }

        public static void SaveFile()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(DefultBreakInfoParamterFilePath, DefultBreakInfoParamter);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + DefultBreakInfoParamterFilePath, true);
            }
        }
    }

    /// <summary>
    /// Same fields as BreakInfo plus NeedSave, stored in its own file independently of the
    /// break-point record.
    /// </summary>
    public class DefultBreakInfo
    {
        public double XPos = 0;
        public double YPos = 0;
        public double CoordXPos = 0;
        public double CoordYPos = 0;
        public int OutlineNumber = 0;
        public double FindEdgeAngle = 0;
        public bool isG00 = false;
        public bool NeedSave = false;
        public bool RunSlagFun = false; 
    }
}
