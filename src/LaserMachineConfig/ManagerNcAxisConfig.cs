/*
 * Holds control parameters for the numeric-control axes, namely Z, F, up to ten extension axes and
 * several segment axes, as one serialized object. The static constructor sets the paths and the
 * extension-axis count, builds a default instance and then reads the XML file. Write2File saves
 * that instance as XML, and Write2Ini emits every axis to the INI file in a fixed order.
 */
using EMLoggerOp;
using SelmeVio.FileOp;
using SelmeVio.WriteINI;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class ManagerNcAxisConfig : ObserverReadFile
    {
        public static string strNcConfigPath;
        public static string strNcConfigIniPath;
        public static ManagerNcAxisConfig NcAxisConfigPara;
        public static int nMaxGeneralAxisCount;

        public StandardNCAxisCtrlPara axisZ = new StandardNCAxisCtrlPara();

        public StandardNCAxisCtrlPara axisF = new StandardNCAxisCtrlPara();

        public StandardNCAxisCtrlPara axisE = new StandardNCAxisCtrlPara();//上下料轴参数

        /// <summary>
        /// Array length comes from nMaxGeneralAxisCount at construction time, so it is 10 only
        /// because the static constructor sets the count before creating any instance.
        /// </summary>
        public StandardNCAxisCtrlPara[] standardNCAxisCtrlParasArr2 = new StandardNCAxisCtrlPara[nMaxGeneralAxisCount];

        public StandardNCAxisCtrlPara axisC = new StandardNCAxisCtrlPara();

        public StandardNCAxisCtrlPara axisC1 = new StandardNCAxisCtrlPara();

        public StandardNCAxisCtrlPara axisV = new StandardNCAxisCtrlPara();

        public StandardNCAxisCtrlPara axisB = new StandardNCAxisCtrlPara();//自研两轴机的Y轴在这里
        static ManagerNcAxisConfig()
        {
            strNcConfigPath = Application.StartupPath + "/MachineConfigParamters/NcConfig.of";
            strNcConfigIniPath = Application.StartupPath + "/MachineConfigParamters/NcConfig.ini";
            // Must come before the instance is created on the next line, otherwise the axis array
            // would be sized with the default 0.
            nMaxGeneralAxisCount = 10; //支持的扩展轴数量
            NcAxisConfigPara = new ManagerNcAxisConfig();
            ReadNcConfigFromXML();
        }

        public void OnReadFile()
        {
            ReadNcConfigFromXML();
        }
        public static void Write2File()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<ManagerNcAxisConfig>(strNcConfigPath, NcAxisConfigPara);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + strNcConfigPath, true);
            }
        }

        /// <summary>
        /// Replaces NcAxisConfigPara with a newly read object, so references kept to the old
        /// instance do not see the file's values; afterwards every null slot of the extension array
        /// gets a default entry. Failures are rethrown, and when this runs from the static
        /// constructor they surface as a TypeInitializationException.
        /// </summary>
        public static void ReadNcConfigFromXML()
        {
            try
            {
                if (File.Exists(strNcConfigPath))
                {
                    NcAxisConfigPara = EMXMLConfig.ReadXMLFile<ManagerNcAxisConfig>(strNcConfigPath);
                }
                for (int i = 0; i < nMaxGeneralAxisCount; i++)
                {
                    if (NcAxisConfigPara.standardNCAxisCtrlParasArr2[i] == null)
                    {
                        NcAxisConfigPara.standardNCAxisCtrlParasArr2[i] = new StandardNCAxisCtrlPara();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ManagerNcAxisConfig.ReadNcConfigFromXML:" + ex.Message);

            }
        }

        public static void Write2Ini()
        {
            //按顺序初始化所有轴
            CNCNCIniFileWriteManager.InitNcMananger(strNcConfigIniPath);

            DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisZ, "Z", 0);
            DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisF, "F", 1);

            for (int i = 0; i < nMaxGeneralAxisCount; i++)
            {
                // Extension axes take indices from 2 upward, e.g. i = 0 is written as 扩展轴1 with
                // index 2 and i = 9 with index 11.
                DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.standardNCAxisCtrlParasArr2[i], "扩展轴" + (i + 1), i + 2);
            }
            // When nCustomerMachineType is 1, the segment axes are written after the extension
            // axes with indices 2 to 4, and C1 takes its own strID unless that is 1, in which case
            // index 5 is used.
            if (UserParamtersOp.GlobalUserParamterOp.nCustomerMachineType == 1)
            {
                DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisC, "Segment_C", 2);
                DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisV, "Segment_V", 3);
                DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisB, "Segment_B", 4);

                if (NcAxisConfigPara.axisC1.strID != 1)
                {
                    DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisC1, "Segment_C1",
                        (int)NcAxisConfigPara.axisC1.strID);
                }
                else//兼容之前的程序
                {
                    DownParameter_NC.WriteIniFile(ref NcAxisConfigPara.axisC1, "Segment_C1", 5);
                }
               
            }
            //将独立的EmbedParamter多个静态类写进去
            DownParameter_NC.WriteStaticPara2NCConfig();

            //保存允件
            CNCNCIniFileWriteManager.SaveNCIniFile(strNcConfigIniPath);
        }




    }



}
