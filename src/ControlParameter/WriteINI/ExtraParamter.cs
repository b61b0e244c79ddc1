/*
 * Keeps the simulation mode switch and the Linux platform type in one static instance, stored as
 * XML under MachineConfigParamters. The file is read once when the type initializes; when it is
 * missing, it is written out with the defaults, simulation on and platform EPC_G.
 */
using System;
using SelmeVio;
using EMUtils;
namespace SelmeVio.Simulation
{
    public class SimulationModeConfig 
    {
        /// <summary>
        /// Members start at 1, so the value 0 names no platform.
        /// </summary>
        public enum LinuxPlateformType
        {
            EPC_G = 1,
            EPC_Y=2,
            EPC_X=3,
        }
        public static string simulationconfigFilePath;
        public static SimulationModeConfig inst;
        /// <summary>
        /// The default instance is built before the read, so a missing file is written with those
        /// defaults. A read failure here surfaces as a TypeInitializationException on first use.
        /// </summary>
        static SimulationModeConfig()
        {
            simulationconfigFilePath =  System.Windows.Forms.Application.StartupPath + "\\MachineConfigParamters\\SimulationConfig.of";
            inst = new SimulationModeConfig();
            ReadSimConfigFromXML();
        }

        /// <summary> 读取模拟模式配置 </summary>
        private static void ReadSimConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(simulationconfigFilePath))
                {
                    inst = EMLoggerOp.EMXMLConfig.ReadXMLFile<SimulationModeConfig>(simulationconfigFilePath);
                }
                else
                {
                    WriteSimulationConfig2File();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ReadZAxisConfigFromXML.ReadZAxisConfigFromXML:" + ex.Message);
            }
        }

        /// <summary>
        /// 保存仿真模式配置
        /// </summary>
		public static void WriteSimulationConfig2File()
        {
            // Only the file is written and no folder is created; any failure is logged and not
            // rethrown.
            try
            {  
                EMLoggerOp.EMXMLConfig.WriteXMLFile<SimulationModeConfig>(simulationconfigFilePath, inst); 
            }
            catch (Exception ex)
            {
                EMLoggerOp.EMLogger.LogException(ex.Message + "==>" + simulationconfigFilePath + "", true);
            }
        }

        public bool bSimulationMode = true;
        public LinuxPlateformType PlatFormType = LinuxPlateformType.EPC_G;
    }
}
