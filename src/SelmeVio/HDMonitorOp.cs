/*
 * Reads the hardware I/O layout from IOVar.xml, where each board entry lists its monitored
 * variables, and turns it into BaseData objects grouped by signal type. The static constructor
 * builds allHardBaseData once, so every board is parsed when the type is first used.
 * ReadMonitorFilePLCVarIndex reads the same file again. It copies the PLC index of each digital
 * output on EDS2000, EDS2010 and EDS2011 boards into the user parameter array. Read failures are
 * logged and leave either an empty list or a partly filled array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EMLoggerOp;
using System.Xml.Serialization;

namespace SelmeVio
{

    /// <summary>
    /// Serialized form of one board entry; the static members hold the converted result for all
    /// boards.
    /// </summary>
    public class HDMonitor
    {
        public HardBoardType HDType;

        /// <summary>
        /// 附属变量
        /// </summary>
        public List<MonitorPlcVar> listHDChildren = new List<MonitorPlcVar>();

        public bool bEds300ModuleName = false;

        /// <summary>
        /// Holds one BaseData per board, in file order. It is empty when the file is missing or
        /// cannot be read.
        /// </summary>
        public static List<BaseData> allHardBaseData;

        /// <summary>
        /// Next free slot in the PLCVarIndex array. It is shared across calls and not reset by
        /// ReadMonitorFilePLCVarIndex, so each call continues from where the last one stopped.
        /// </summary>
        public static int nPLCVarIndex;
        static HDMonitor()
        {
            allHardBaseData = ReadHD();
        }
        private static List<BaseData> ReadHD()
        {
            string filePath = Application.StartupPath + "\\MachineConfigParamters\\IOVar.xml";
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    return new List<BaseData>();
                }
                // Any deserialization or conversion error discards the whole result, and an empty
                // list is returned.
                List<HDMonitor> hDMonitors = EMXMLConfig.ReadXMLFile<List<HDMonitor>>(filePath);
                List<BaseData> hardBaseDatas = new List<BaseData>();
                for (int i = 0; i < hDMonitors.Count; i++)
                {
                    hardBaseDatas.Add(XmlData2BaseData(hDMonitors[i]));
                }
                return hardBaseDatas;
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取System—IOVar.xml失败" + ex.ToString(), true);
                return new List<BaseData>();
            }
        }

        /// <summary>
        /// 转换文件形式为设备类。
        /// </summary>
        /// <param name="hDMonitor"></param>
        /// <returns></returns>
        private static BaseData XmlData2BaseData(HDMonitor hDMonitor)
        {
            BaseData baseData = new BaseData();
            baseData.hardBoardType = hDMonitor.HDType;
            baseData.bEds300ModuleName = hDMonitor.bEds300ModuleName;
            // Children are sorted by IOType into the matching list, keeping file order. Both axis
            // kinds share AXIS, and any other IOType is dropped.
            for (int j = 0; j < hDMonitor.listHDChildren.Count; j++)
            {
                MonitorPlcVar monitorPlcVar = hDMonitor.listHDChildren[j];
                Data data = monitorPlcVar.ToData();
                if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.DIn_HD)
                {
                    baseData.DI.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.DOut_HD)
                {
                    baseData.DO.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.AIn_HD)
                {
                    baseData.AI.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.AOut_HD)
                {
                    baseData.AO.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.PWMDuty_HD)
                {
                    baseData.PwmDuty.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.PWMFreq_HD)
                {
                    baseData.PwmFreq.Add(data);
                }
                else if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.AxisMain || monitorPlcVar.IOType == LinkIOTypeEmParaDLL.AxisAux)
                {
                    baseData.AXIS.Add(data);
                }
            }
            return baseData;
        }
     
        /// <summary>
        /// 目前只保存PLCIndex
        /// </summary>
        public static void ReadMonitorFilePLCVarIndex()
        {
            string filePath = Application.StartupPath + "\\MachineConfigParamters\\IOVar.xml";
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    return;
                }
                List<HDMonitor> hDMonitors = EMXMLConfig.ReadXMLFile<List<HDMonitor>>(filePath);
 
                // Example: with nPLCVarIndex at 0 and one EDS2010 board whose outputs carry "5",
                // "" and "7", slots 0 to 2 receive 5, 0 and 7, and nPLCVarIndex ends at 3. Inputs
                // and other board types are skipped.
                for (int hdCount = 0; hdCount < hDMonitors.Count; hdCount++)
                {
                    if (hDMonitors[hdCount].HDType == HardBoardType.EDS2000 || hDMonitors[hdCount].HDType == HardBoardType.EDS2010 || hDMonitors[hdCount].HDType == HardBoardType.EDS2011)
                    {
                        for (int i = 0; i < hDMonitors[hdCount].listHDChildren.Count; i++)
                        {
                            MonitorPlcVar monitorPlcVar = hDMonitors[hdCount].listHDChildren[i];

                            Data data = monitorPlcVar.ToData();
                            if (monitorPlcVar.IOType == LinkIOTypeEmParaDLL.DOut_HD)
                            {
                                if (string.IsNullOrEmpty(data.PLCVarIndex))
                                {
                                    UserParamtersOp.GlobalUserParamterOp.PLCVarIndex[nPLCVarIndex++] = 0;
                                }
                                else
                                    UserParamtersOp.GlobalUserParamterOp.PLCVarIndex[nPLCVarIndex++] = Convert.ToDouble(data.PLCVarIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Values written before the failure stay in the array, and nPLCVarIndex keeps its
                // advanced value.
                EMLogger.LogException("读取System—IOVar.xml失败" + ex.ToString(), true);
            }
        }
    }

    /// <summary>
    /// One monitored variable as stored in the file; ToData maps it to the runtime Data record.
    /// </summary>
    public class MonitorPlcVar
    {
        /// <summary>
        /// IO类型
        /// </summary>
        public LinkIOTypeEmParaDLL IOType;

        /// <summary>
        /// 全局变量
        /// </summary>
        public string plcPinName;

        /// <summary>
        /// 监控引脚
        /// </summary>
        public string listenPinAddress;

        /// <summary>
        /// 描述信息
        /// </summary>
        public string description;

        public string descriptionEn;

        /// <summary>
        /// 从站号
        /// </summary>
        public int nSlaveNum;


        //这个可以存储软板的PLCIndex
        public string PLCVarIndex;


        /// <summary>
        /// Some field names change: description goes to strChinese, descriptionEn to strEnglish and
        /// plcPinName to strGlobPin. The rest copy across under the same name.
        /// </summary>
        public Data ToData()
        {
            return new Data()
            {
                strChinese = description,
                strEnglish = descriptionEn,
                strGlobPin = plcPinName,
                listenPinAddress = listenPinAddress,
                IOType = IOType,
                nSlaveNum = nSlaveNum,
                PLCVarIndex = PLCVarIndex
            };
        }
    }


}
