/*
 * Persists one PowerOFFBreakInfo record to PowerOFFBreakTask/breakJobInfo.xml under the startup
 * folder. It is read on first class use, and SaveFile overwrites the file with the current record.
 */
using System;
using EMUtils;
using EMLoggerOp;
using EMUtils._02_FileOp.Ext;

namespace SelmeVio
{
    public class _95_PowerOFFBreakInfoParamter
    {
        /// <summary>
        /// 断点续割数据
        /// </summary>
        public static PowerOFFBreakInfo PowerOFFBBreakInfoParamter;

        /// <summary>
        /// Static field initializers run before the static constructor, so the path is ready when
        /// ReadFile runs.
        /// </summary>
        public static string PowerOFFBBreakInfoParamterFilePath = System.Windows.Forms.Application.StartupPath + "\\PowerOFFBreakTask\\breakJobInfo.xml";

        static _95_PowerOFFBreakInfoParamter()
        {
            ReadFile();
        }

        public static void ReadFile()
        {
            // Runs outside the try, so a folder-creation failure propagates instead of falling
            // back to defaults.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\PowerOFFBreakTask\\"))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\PowerOFFBreakTask\\");
            }
            try
            {
                // A missing file yields an all-zero record: position 0, 0, outline 0, piercing
                // count 0, angle 0.
                if (System.IO.File.Exists(PowerOFFBBreakInfoParamterFilePath))
                {
                    PowerOFFBBreakInfoParamter = EMXMLConfig.ReadXMLFile<PowerOFFBreakInfo>(PowerOFFBBreakInfoParamterFilePath);
                }
                else
                {
                    PowerOFFBBreakInfoParamter = new PowerOFFBreakInfo();
                }
            }
            catch (Exception ex)
            {
                // A parse or read failure is logged and replaced by a fresh zero record, so
                // earlier break data in the file is ignored.
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + PowerOFFBBreakInfoParamterFilePath, true);
                PowerOFFBBreakInfoParamter = new PowerOFFBreakInfo();
            }
        }

        public static void SaveFile()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(PowerOFFBBreakInfoParamterFilePath, PowerOFFBBreakInfoParamter);
            }
            catch (Exception ex)
            {
                // Save failures are logged only at debug level and swallowed.
                EMLogger.LogDebugInfo("写入续切文件出错" + ex.Message + "==>" + PowerOFFBBreakInfoParamterFilePath);
            }
        }
    }

    /// <summary>
    /// 断电断点信息
    /// </summary>
    public class PowerOFFBreakInfo
    {
        /// <summary>
        /// Break position coordinates together with the outline number, piercing count and
        /// edge-finding angle.
        /// </summary>
        public double CoordXPos = 0;
        public double CoordYPos = 0;
        public int OutlineNumber = 0;
        public int PiercingCount = 0;
        public double FindEdgeAngle = 0;
    }
}
