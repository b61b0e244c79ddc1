/*
 * Loads a small set of laser and height settings from an XML file at type initialization, falls
 * back to defaults on a missing or unreadable file, and saves them back through Write2File.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class RunFrameToMarkParamtersOp
    {
        public static string strFilePath;

         static RunFrameToMarkParamtersOp()
        {
            strFilePath = Application.StartupPath + "\\MachineConfigParamters\\RunFrameTopMarkParamters.of";
            try
            {
                if (File.Exists(strFilePath))
                {
                    runFrameToMarkParamters = EMXMLConfig.ReadXMLFile<RunFrameToMarkParamters>(strFilePath);
                }
                else
                {
                    runFrameToMarkParamters = new RunFrameToMarkParamters();
                }
            }
            catch (Exception ex) {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true);
                runFrameToMarkParamters = new RunFrameToMarkParamters();
            }
            finally
            {
                // The finally block runs after either branch or the fallback, so bOpenTopMark is
                // always false at start-up whatever the file holds; a saved true value never
                // survives a restart.
                runFrameToMarkParamters.bOpenTopMark = false;
            }
        }

        /// <summary>
        /// Has no initializer, so the value set by the static constructor stands even though this
        /// declaration comes later in the class.
        /// </summary>
        public static RunFrameToMarkParamters runFrameToMarkParamters;
        public static void Write2File()
        {
            try
            {              
                // Writes the current object, including bOpenTopMark as it is at that moment.
                EMXMLConfig.WriteXMLFile<RunFrameToMarkParamters>(strFilePath, runFrameToMarkParamters);
            }
            catch(Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + strFilePath, true);
            }
        }

    }

    public class RunFrameToMarkParamters
    {
        public bool bOpenTopMark = false;
        public bool bProbeBoard = false;//是否附着模式
        public double dProbeBoardHeight = 5;//附着模式切割高度        
        public double dOpenLaserHeight = 50;//雷射预处理高度
        public double dDuty = 10;
        public int nHz = 1000;
        public int nPower = 200;
        public string strGasType = "N2";
        public double dGasPressure = 5;
        public double dOutwardDistance = 5;//顶偏距离
        public double dSideLength = 5;
        public double dCheckSpeed = 6;
    }
    
}
