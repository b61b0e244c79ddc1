/*
 * Keeps a single static ControlPanelParamter loaded from ControlPanelParamter.xml under the
 * startup folder's MachineConfigParamters directory. The first use of the class builds the path
 * and reads the file. SaveFile writes the current object back to the same path.
 */
using System;
using EMLoggerOp;
using EMUtils;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    /// <summary>
    /// 控制面板参数操作类
    /// </summary>
    public class ControlPanelOp
    {
        /// <summary>
        /// Shared by all callers. It is replaced, not updated, on each ReadFile, so references
        /// taken earlier keep the old object.
        /// </summary>
        public static ControlPanelParamter controlPanelParamter = null;

        /// <summary>
        /// 控制面板参数文件路径
        /// </summary>
        public static string controlPanelParamterFilePath;

        public static void ReadFile()
        {
            try
            {
                if (File.Exists(controlPanelParamterFilePath))
                {
                    controlPanelParamter = EMXMLConfig.ReadXMLFile<ControlPanelParamter>(controlPanelParamterFilePath);
                }
                else
                {
                    // A missing file is not an error. Defaults are used and nothing is written
                    // until SaveFile.
                    controlPanelParamter = new ControlPanelParamter();
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure is logged and falls back to defaults, so the exception
                // never reaches the caller.
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + controlPanelParamterFilePath, true);
                controlPanelParamter = new ControlPanelParamter();
            }
        }

        /// <summary>
        /// 保存控制面板参数到文件
        /// </summary>
        public static void SaveFile()
        {
            try
            {
                // Does not create MachineConfigParamters. Write failures are only logged.
                EMXMLConfig.WriteXMLFile<ControlPanelParamter>(controlPanelParamterFilePath, controlPanelParamter);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + controlPanelParamterFilePath, true);
            }
        }

        /// <summary>
        /// Runs once, before the first static member access, so the path is set before ReadFile
        /// uses it.
        /// </summary>
        static ControlPanelOp()
        {
            controlPanelParamterFilePath = Application.StartupPath + "\\" + "MachineConfigParamters" + "\\" + "ControlPanelParamter.xml";
            ReadFile();
        }
    }
}
