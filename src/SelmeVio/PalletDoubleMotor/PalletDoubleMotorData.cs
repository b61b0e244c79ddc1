/*
 * Keeps the dual-pallet and swing-arm configuration in one static instance, inst, which the static
 * constructor builds with defaults and then overwrites from the XML file when that file exists.
 * Write2File saves inst back, creating the config directory first. GetDualPalletMotorData flattens
 * selected fields into a fixed 100-slot double array whose index positions form the contract with
 * its consumers. PalletLimitInput holds the per-pallet signal and wait settings, used once for the
 * high pallet and once for the low one, and CycleTest holds run counters saved with the rest.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using EMLoggerOp;

namespace SelmeVio.PalletDoubleMotor
{
    public class PalletDoubleMotorData
    {
        /// <summary>
        /// The path must be set before the read, and inst is given defaults first so it stays
        /// usable when the file is absent.
        /// </summary>
        static PalletDoubleMotorData()
        {
            ofFilePath = Application.StartupPath + "\\MachineConfigParamters\\PalletDoubleMotorData.of";
            inst = new PalletDoubleMotorData();
            ReadPalletDoubleMotorDataFromXML();
        }
        //
        // 概要:
        //      双摇臂配置界面中，checkbox_MakeSureSlowSpeedSignalInvalid的对应属性
        public bool checkBox_MakeSureSlowSpeedSignalInvalid = true;    // 防止客户相应的报错信号未接入。增加时间长度为2S，如果慢速下降没来，要停止并报错！
        //
        // 概要:
        //      双交换台高台参数
        public PalletLimitInput highPallet = new PalletLimitInput();
        //
        // 概要:
        //      双交换台低台参数
        public PalletLimitInput lowPallet = new PalletLimitInput();
        //
        // 概要:
        //      安全起来机床，双摇臂启用松到位延时检测
        public bool checkBox_UseDelayCheckLooseLimit = false;
        /// <summary>
        /// Exported as slot 39 of GetDualPalletMotorData, after the tight time in slot 38.
        /// </summary>
        public double text_DelayLooseTime = 1000;

        //
        // 概要:
        //      安全起来机床，开启双摇臂启用紧到位延时检测
        public bool checkBox_UseDelayCheckTightLimit = false;
        /// <summary>
        /// Exported as slot 38 of GetDualPalletMotorData.
        /// </summary>
        public double text_DelayTightTime = 1000;
        //
        // 概要:
        //       前交换台的原位允许用户设置延迟检测时间
        public double text_FrontPalletInplaceDelayTightTime = 0; 
        //
        // 概要:
        //       后交换台的原位允许用户设置延迟检测时间
        public double text_BackPalletInplaceDelayTightTime = 0;
        //
        // 概要:
        //      机床气缸划道松到位常开状态(返回1的时候是到位)
        public int normalOpen_FrontHighPalletLooseLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道紧到位常开状态(返回1的时候是到位)
        public int normalopen_FrontHighPalletTightLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道松到位常开状态(返回1的时候是到位)
        public int normalopen_FrontLowPalletLooseLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道紧到位常开状态(返回1的时候是到位)
        public int normalopen_FrontLowPalletTightLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道松到位常开状态(返回1的时候是到位)
        public int normalopen_BackHighPalletLooseLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道紧到位常开状态(返回1的时候是到位)
        public int normalopen_BackHighPalletTightLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道松到位常开状态(返回1的时候是到位)
        public int normalopen_BackLowPalletLooseLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //      机床气缸划道紧到位常开状态(返回1的时候是到位)
        public int normalopen_BackLowPalletTightLimit = 1; //1:常开 0:常闭
        //
        // 概要:
        //     急停信号常开状态(返回1的时候是到位)
        public int normalOpen_PalletEstopSignal = 1; //1:常开 0:常闭
        //
        // 概要:
        //     true是HMI界面能控制摇臂电机使能，false是HMI界面不能控制摇臂电机使能
        public bool checkBox_AllowHMIChangMotorEnable = false;

        //双摇臂交换台手动模式允许界面控制的call index
        public int normal_PalletMunalModeChangSignal = 1;

        //0是手动模式，1是自动模式
        public bool bHMIControlMunalMode = false;

        //Z轴电机停机在安全区域
        public bool checkBox_ZAxisLiftSafePos = true;
        //Z轴上升到软中点
        public double text_ZAxisMiddleSoftPos = -50;
        //Z轴上升到硬中点常开状态（返回1的时候是到位）
        public int normalOpen_ZAxisMiddleHardLimit = 1;
        //Z轴安全位置常开状态（返回1的时候是到位）
        public int normalOpen_ZAxisSafeLimitSignal = 1;

        /// <summary>
        /// Saved and loaded with the rest of the data but not exported by GetDualPalletMotorData.
        /// </summary>
        public CycleTest cycleTest=new CycleTest();
        //
        // 概要:
        //     使能前后延迟时间
        public double dBrakeDelay = 300;


        /// <summary>
        /// Set once by the static constructor to MachineConfigParamters\PalletDoubleMotorData.of
        /// under the startup folder; reading and writing both use it.
        /// </summary>
        public static string ofFilePath;
        //
        // 概要:
        //     实例，配置界面直接load信号，IO界面直接load信号
        public static PalletDoubleMotorData inst;

        /// <summary>
        /// Reloads into the static inst rather than into this object, so a caller holding the old
        /// instance keeps the old values.
        /// </summary>
        public void OnReadFile()
        {
            ReadPalletDoubleMotorDataFromXML();
        }
        public static void ReadPalletDoubleMotorDataFromXML()
        {
            try
            {
                // A missing file leaves inst as it was; only a read failure resets it to defaults.
                if (File.Exists(ofFilePath))
                {
                    inst = EMXMLConfig.ReadXMLFile<PalletDoubleMotorData>(ofFilePath);
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + ofFilePath, true);
                // The error is logged and the defaults replace any previously loaded values.
                inst = new PalletDoubleMotorData();
            }
        }
        public static void Write2File()
        {
            try
            {
                // Creating the directory first keeps the write from failing when the folder does
                // not yet exist.
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMXMLConfig.WriteXMLFile<PalletDoubleMotorData>(ofFilePath, inst);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + ofFilePath, true);
            }
        }
        /// <summary>
        /// Booleans become 1 or 0, and slots 6 and 42 to 99 stay 0.
        /// </summary>
        public static double[] GetDualPalletMotorData()
        {
            double[] showdatavalue = new double[100];
            showdatavalue[0] = inst.normalOpen_PalletEstopSignal;                    //急停信号"常开"、
            showdatavalue[1] = inst.normal_PalletMunalModeChangSignal;                     //交换台手动模式允许配置界面操作的信号常开

            showdatavalue[2] = inst.normalOpen_ZAxisSafeLimitSignal;                        //主轴未到安全位置set01--06
            showdatavalue[3] = inst.bHMIControlMunalMode ? 1 : 0;                        //true和false需要特殊对待，手动模式下HMI界面可以控制
            showdatavalue[4] = inst.checkBox_AllowHMIChangMotorEnable ? 1 : 0;         //true和false需要特殊对待，true代表手动模式下允许HMI界面操作

            // Slot 5 carries the brake delay as stored, default 300.
            showdatavalue[5] = inst.dBrakeDelay;                                //制动时间延时
            showdatavalue[6] = 0;


            //高台交换台参数
            showdatavalue[7] = inst.highPallet.normalopen_PalletPushInSlowSpeedSignal;  //交换台压板开关-压进过程-慢速开关
            showdatavalue[8] = inst.highPallet.normalopen_PalletPushOutSlowSpeedSignal; //交换台压板开关-拉出过程-慢速开关
            showdatavalue[9] = inst.highPallet.normalOpen_PalletPushInInplaceSignal;     //交换台压板开关-压进过程-定位开关
            showdatavalue[10] = inst.highPallet.normalOpen_PalletPushOutInplaceSignal;  //交换台压板开关-拉出过程-定位开关


            //低台交换台参数
            showdatavalue[11] = inst.lowPallet.normalopen_PalletPushInSlowSpeedSignal;  //交换台压板开关-压进过程-慢速开关
            showdatavalue[12] = inst.lowPallet.normalopen_PalletPushOutSlowSpeedSignal; //交换台压板开关-拉出过程-慢速开关
            showdatavalue[13] = inst.lowPallet.normalOpen_PalletPushInInplaceSignal;     //交换台压板开关-压进过程-定位开关
            showdatavalue[14] = inst.lowPallet.normalOpen_PalletPushOutInplaceSignal;  //交换台压板开关-拉出过程-定位开关

            //高台交换台参数--插值和G指令，block结束之后的等待
            showdatavalue[15] = inst.checkBox_MakeSureSlowSpeedSignalInvalid ? 1 : 0;
            // Slot 15 comes from the top-level field, while slots 16 to 21 are high-pallet
            // settings and 22 to 27 low-pallet ones.
            showdatavalue[16] = inst.highPallet.checkBox_WaitSlowSpeedSignal ? 1 : 0;
            showdatavalue[17] = inst.highPallet.checkBox_WaitStopSignal ? 1 : 0;
            // The operator is inverted into a flag: 0 (report an error) gives 1 and 1 (continue)
            // gives 0; the same holds for slots 19, 24 and 25.
            showdatavalue[18] = inst.highPallet.combo_WaitSlowSpeedSignalTimeoutOperator == 0 ? 1 : 0;
            showdatavalue[19] = inst.highPallet.combo_WaitStopTimeoutOperator == 0 ? 1 : 0;
            showdatavalue[20] = inst.highPallet.text_WaitSlowSpeedSignal;
            showdatavalue[21] = inst.highPallet.text_WaitStopSignal;

            //低台交换台参数--插值和G指令，block结束之后的等待
            showdatavalue[22] = inst.lowPallet.checkBox_WaitSlowSpeedSignal ? 1 : 0;
            showdatavalue[23] = inst.lowPallet.checkBox_WaitStopSignal ? 1 : 0;
            showdatavalue[24] = inst.lowPallet.combo_WaitSlowSpeedSignalTimeoutOperator == 0 ? 1 : 0;
            showdatavalue[25] = inst.lowPallet.combo_WaitStopTimeoutOperator == 0 ? 1 : 0;
            showdatavalue[26] = inst.lowPallet.text_WaitSlowSpeedSignal;//慢速信号
            showdatavalue[27] = inst.lowPallet.text_WaitStopSignal;


            // Each pair puts the tight limit before the loose one, in front-high, front-low,
            // back-high, back-low order.
            showdatavalue[28] = inst.normalopen_FrontHighPalletTightLimit;
            showdatavalue[29] = inst.normalOpen_FrontHighPalletLooseLimit;
            showdatavalue[30] = inst.normalopen_FrontLowPalletTightLimit;
            showdatavalue[31] = inst.normalopen_FrontLowPalletLooseLimit;
            showdatavalue[32] = inst.normalopen_BackHighPalletTightLimit;
            showdatavalue[33] = inst.normalopen_BackHighPalletLooseLimit;
            showdatavalue[34] = inst.normalopen_BackLowPalletTightLimit;
            showdatavalue[35] = inst.normalopen_BackLowPalletLooseLimit;

            //双摇臂交换台延迟
            showdatavalue[36] = inst.checkBox_UseDelayCheckLooseLimit ? 1 : 0;
            showdatavalue[37] = inst.checkBox_UseDelayCheckTightLimit ? 1 : 0;
            // Slots 36 and 37 list loose before tight, but the delay times in slots 38 and 39 list
            // tight before loose.
            showdatavalue[38] = inst.text_DelayTightTime;
            showdatavalue[39] = inst.text_DelayLooseTime;
            showdatavalue[40] = inst.text_FrontPalletInplaceDelayTightTime;
            showdatavalue[41] = inst.text_BackPalletInplaceDelayTightTime;
            return showdatavalue;
        }
    }

    /// <summary>
    /// One set per pallet level; slots 7 to 10 and 16 to 21 read the high set, and slots 11 to 14
    /// and 22 to 27 read the low set.
    /// </summary>
    public class PalletLimitInput
    {
        //
        // 概要:
        //      机床压紧用的常开表示交换台开关进入慢速状态
        public int normalopen_PalletPushInSlowSpeedSignal = 1;

        //
        // 概要:
        //      机床压紧用的常开表示交换台拉出进入慢速状态
        public int normalopen_PalletPushOutSlowSpeedSignal = 1;

        //
        // 概要:
        //      机床压紧用的常开状态表示交换台进入位置到位
        public int normalOpen_PalletPushInInplaceSignal = 1;

        //
        // 概要:
        //      机床压紧用的常开状态表示交换台拉出位置到位
        public int normalOpen_PalletPushOutInplaceSignal = 1;

        //插值和G指令运动，等待前台的信号是否到位
        public bool checkBox_WaitSlowSpeedSignal = false;
        /// <summary>
        /// Exported as slot 20 for the high pallet and 26 for the low pallet.
        /// </summary>
        public double text_WaitSlowSpeedSignal = 1000;
        public int combo_WaitSlowSpeedSignalTimeoutOperator = 0;//0报错1继续

        public bool checkBox_WaitStopSignal = false;
        /// <summary>
        /// Exported as slot 21 or 27; its operator below maps to slot 19 or 25.
        /// </summary>
        public double text_WaitStopSignal = 1000;
        public int combo_WaitStopTimeoutOperator = 0;//0报错1继续
    }

    /// <summary>
    /// Run counters with a default plan of 1 and none done, stored in the XML file with the rest of
    /// the data.
    /// </summary>
    public class CycleTest
    {
        public int nPlanCount = 1;
        public int nDoneCount = 0;
    }
}
