/*
 * Loads the one-key cut settings from an XML file into a shared object when the type is first
 * used, falling back to defaults when the file is missing or cannot be read. Write2File saves them
 * back, creating the folder first.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class OnekeyCutParamtersOp
    {
        private static string ofFilePath;
        /// <summary>
        /// Assigned in each branch of the static constructor, so it is set before any caller reads
        /// it.
        /// </summary>
        public static OneKeyCutParamtersSt oneKeyCutParamtersSt;

        static OnekeyCutParamtersOp()
        {
            ofFilePath = Application.StartupPath + "\\MachineConfigParamters\\OneKeyCutParamtersSt.of";
            try
            {
                if (File.Exists(ofFilePath))
                {
                    oneKeyCutParamtersSt = EMXMLConfig.ReadXMLFile<OneKeyCutParamtersSt>(ofFilePath);
                }
                else
                {
                    oneKeyCutParamtersSt = new OneKeyCutParamtersSt();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + ofFilePath, true);
                oneKeyCutParamtersSt = new OneKeyCutParamtersSt();
            }
        }
        /// <summary>
        /// Write errors are logged and not rethrown, so callers get no sign that saving failed.
        /// </summary>
        public static void Write2File()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<OneKeyCutParamtersSt>(ofFilePath, oneKeyCutParamtersSt);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + ofFilePath, true);
            }
        }
    }


    public class OneKeyCutParamtersSt
    {
        public int nCutDirection = 1;//0：顺时针  1：逆时针
        public int nBackToPosIndex = 0;//0：复位点   1：设置点
        public int nMaterialType = 1;//0：内框，1：外轮廓
        public bool IsCutFromMiddle = true;//保持切割轮廓有牵连
        public bool bUseAngleCut = false;
        /// <summary>
        /// These are plain defaults; on load, the file replaces each value it contains and the rest
        /// keep these initializers.
        /// </summary>
        public double dSafeDistance = 10;
        public double dJumpHeight = 0.7;
        public int nSelLayerID = 1;
        public bool bUseCutSpeed = false;
        public double dCutSpeed = 83.333;
    }

}
