/*
 * Keeps a large set of settings, mostly ConfigSeg-typed fields, in one class that is both the XML
 * data and the static holder of its loaded instance. Type initialization builds the file path and
 * reads it; a missing file gives a new default object, and a read failure is logged before doing
 * the same. WriteConfigXML serializes the shared instance back to the same path and logs failures.
 * The static members are not written to the file, since XmlSerializer handles only public instance
 * fields and properties.
 */
using EMLoggerOp;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    [XmlRoot("PlateSignalConfig")]
    public class PlateSignalConfig
    {
        /// <summary>
        /// Private and static, so it is not part of the serialized XML; set once in the static
        /// constructor.
        /// </summary>
        private static string PlateConfigFilePath;

        /// <summary>
        /// Shared instance; ReadConfigXML assigns it on each branch, so it is set after type
        /// initialization.
        /// </summary>
        public static PlateSignalConfig plateConfigInst;

        /// <summary>
        /// Each public field becomes an XML element named after the field, so renaming one makes a
        /// value stored under the old name be ignored on load.
        /// </summary>
        public ConfigSeg<int> SwitchEStop;

        public ConfigSeg<int> SwitchStop;

        public ConfigSeg<int> Forward;

        public ConfigSeg<int> BackOff;

        public ConfigSeg<int> ForwardSlowSpeed;

        public ConfigSeg<int> BackOffSlowSpeed;

        public ConfigSeg<int> CylinderUpLoose;

        public ConfigSeg<int> CylinderUpTight;

        public ConfigSeg<int> CylinderDownLoose;

        public ConfigSeg<int> CylinderDownTight;

        public ConfigSeg<int> BlotLooseUp;

        public ConfigSeg<int> BlotTightUp;

        public ConfigSeg<int> BlotLooseDown;

        public ConfigSeg<int> BlotTightDown;

        public ConfigSeg<int> RiseInplace;

        public ConfigSeg<int> DropInplace;

        public ConfigSeg<int> UpPlateMark;

        public ConfigSeg<int> DownPlateMark;

        public ConfigSeg<int> CylinderOpenInplace;

        public ConfigSeg<int> CylinderCloseInplace;

        public ConfigSeg<int> UpPlateLooseInplace;

        public ConfigSeg<int> UpPlateTightInplace;

        public ConfigSeg<int> DownPlateLooseInplace;

        public ConfigSeg<int> DownPlateTightInplace;

        public ConfigSeg<int> LiftPlateHaveInplace;

        public ConfigSeg<int> LiftPlateCylinderDelay;

        public ConfigSeg<int> HaveCylinderInposSingal;

        public ConfigSeg<int> HaveCylinderClampInposSingal;

        public ConfigSeg<int> CylinderInposDelay;

        public ConfigSeg<int> HaveBlot;

        public ConfigSeg<int> HaveBlotInPos;

        public ConfigSeg<int> HaveBlotTightInPos;

        public ConfigSeg<int> BlotDelay;

        public ConfigSeg<int> UseHMIChangeMode;

        public ConfigSeg<int> ButtonForward;

        public ConfigSeg<int> ButtonBackward;

        public ConfigSeg<int> ButtonRise;

        public ConfigSeg<int> ButtonDown;

        public ConfigSeg<int> ButtonOnekey;

        public ConfigSeg<int> Change;

        public ConfigSeg<double> PalletHeight;

        public ConfigSeg<int> ForwadSignalPallet;

        public ConfigSeg<int> Z_AxisMiddleLogic;

        public ConfigSeg<bool> TableShareCylinderEnable;

        public ConfigSeg<bool> bTableOpenSafeLimit;

        public ConfigSeg<bool> bSwitchMunalMode;

        public ConfigSeg<double> ForwardDis;

        public ConfigSeg<double> BackwardDis;

        public ConfigSeg<double> ForwardSlowDis;

        public ConfigSeg<double> BackwardSlowDis;

        public ConfigSeg<double> SlowRollbackDis;

        public ConfigSeg<int> iDrawCylinderOpenInPos;

        public ConfigSeg<int> iDrawCylinderOpenInPosDelay;

        public ConfigSeg<int> iDrawCylinderCloseInPos;

        public ConfigSeg<int> iDrawCylinderCloseInPosDelay;

        public ConfigSeg<int> iFixCylinderOpenInPos;

        public ConfigSeg<int> iFixCylinderOpenInPosDelay;

        public ConfigSeg<int> iFixCylinderCloseInPos;

        public ConfigSeg<int> iFixCylinderCloseInPosDelay;

        public ConfigSeg<int> iFixTrueLowPressureAlarm;
        public ConfigSeg<int> iExternalSwitchboardBusy;
        public ConfigSeg<int> iExternalZ_AxisMiddleLogic;
        public ConfigSeg<int> iExternalAllowToChangeLogic;

        public ConfigSeg<bool> checkBox_WaitSlowSpeedSignal;

        public ConfigSeg<double> text_WaitSlowSpeedSignal;

        public ConfigSeg<int> combo_WaitTimeoutOperator;

        public ConfigSeg<bool> checkBox_WaitStopSignal;

        public ConfigSeg<double> text_WaitStopSignal;

        public ConfigSeg<int> combo_WaitStopTimeOutOperator;

        public ConfigSeg<bool> bPalletUseHardEnableSignal;
        public ConfigSeg<double> dPalletBrakeDelay;

        /// <summary>
        /// The only field here with an initializer; it is saved with the data, so a file that has
        /// this element overwrites 7.0 on load.
        /// </summary>
        public string fileVersion = "7.0";

        public ConfigSeg<bool> bMunalModeHardSignalIsTriggerType;

        public ConfigSeg<int> nPalletDoorOpenLimitLogic;

        public ConfigSeg<bool> bZaxisLiftDoorOpen;

        public ConfigSeg<bool> bPalletUseDoorSignal;

        /// <summary>
        /// Runs before the first use of the class, so plateConfigInst is loaded before any access
        /// through it.
        /// </summary>
        static PlateSignalConfig()
        {

            PlateConfigFilePath = Application.StartupPath + "\\MachineConfigParamters\\PlateConfig.xml";
            ReadConfigXML();
        }

        private static void ReadConfigXML()
        {

            // The existence check sits outside the try, so only deserialization errors are caught
            // and logged here.
            if (File.Exists(PlateConfigFilePath))
            {
                try
                {
                    plateConfigInst = EMXMLConfig.ReadXMLFile<PlateSignalConfig>(PlateConfigFilePath);
                }
                catch (Exception ex)
                {
                    EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + PlateConfigFilePath, true);
                    // Falls back to a fresh object whose fields take their uninitialized defaults,
                    // apart from fileVersion.
                    plateConfigInst = new PlateSignalConfig();
                }
            }
            else
            {
                plateConfigInst = new PlateSignalConfig();
            }
        }

        /// <summary>
        /// Writes into the existing MachineConfigParamters folder; errors are logged, not rethrown.
        /// </summary>
        public static void WriteConfigXML()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(PlateConfigFilePath, plateConfigInst);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(ex.Message + "==>" + PlateConfigFilePath, true);
            }
        }
    }
}
