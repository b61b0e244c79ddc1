/*
 * Holds the machine's X, Y and Z axis settings, plus its pitch, small-circle, arc and common
 * settings, in one static instance. That instance is loaded from an XML file when the type
 * initializes and is saved back by Write2File. Write2Ini turns it into the CNC ini file: it
 * normalizes axis names and indices, opens the ini manager on the ini path, lets each writer add
 * its sections, and saves last, so every write must fall between the init and save calls.
 * Write_Other also fills the TRAJ section from the X and Y limits and maps a CNC axis onto an NC
 * axis structure.
 */
using System;
using System.Windows.Forms;
namespace SelmeVio.WriteIni
{
    public class XYZABConfig:ObserverReadFile
    {
        /// <summary>
        /// Every static method reads and writes this shared instance. ReadCncConfigFromXML replaces
        /// the whole object, so a reference taken before a reload keeps the old values.
        /// </summary>
        public static XYZABConfig xyzabConfigPara;
        /// <summary>
        /// Runs once before the type is first used. A default instance is built first, so the field
        /// is never null even when no XML file exists; then the paths are set, and the file, if
        /// present, replaces that instance. An exception from the read escapes as a
        /// TypeInitializationException on first access.
        /// </summary>
        static XYZABConfig()
        { 
            xyzabConfigPara = new XYZABConfig();
            strCncConfigPath =  Application.StartupPath + "/MachineConfigParamters/CncConfig.of";
            strCncConfigIniPath = Application.StartupPath + "/MachineConfigParamters/CncConfig.ini";
            ReadCncConfigFromXML();
        }

        /// <summary>
        /// The static instance holds these defaults when no XML file exists. The indices 0, 1 and 2
        /// match the ones InitXYZABPara later forces.
        /// </summary>
        public CNCAxisParamter axisX = new CNCAxisParamter("X",0);
        public CNCAxisParamter axisY = new CNCAxisParamter("Y",1);
        public CNCAxisParamter axisCncZ = new CNCAxisParamter("Z",2);
        public PicthParamter picthParamter = new PicthParamter();
        public SmallCircleLimit circleLimit = new SmallCircleLimit(false);
        public SmallCircleLimit arcLimit = new SmallCircleLimit(true);
        public CommonParamter commonParamter = new CommonParamter();
        
        /// <summary>
        /// Reloads into the static xyzabConfigPara, not into the instance this method is called on,
        /// so callers must read the static field afterwards.
        /// </summary>
        public  void OnReadFile()
        {
            ReadCncConfigFromXML();
        }
        public static string strCncConfigPath;
        public static string strCncConfigIniPath;
        /// <summary>
        /// Creates the MachineConfigParamters folder under the startup path if needed, then
        /// serializes the static instance to the .of XML path. A failure is logged, not thrown, so
        /// callers get no signal that the save failed.
        /// </summary>
        public static void Write2File()
        {
            try
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                EMLoggerOp.EMXMLConfig.WriteXMLFile<XYZABConfig>(strCncConfigPath, xyzabConfigPara);
            }
            catch (Exception ex)
            {
                EMLoggerOp.EMLogger.LogException(ex.Message + "==>" + strCncConfigIniPath + "", true);
            }
        }
        /// <summary>
        /// Leaves the current instance untouched when the file is absent. Any read or parse failure
        /// is rethrown as a plain Exception that carries only the inner message.
        /// </summary>
        public static void ReadCncConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(strCncConfigPath))
                {
                    xyzabConfigPara = EMLoggerOp.EMXMLConfig.ReadXMLFile<XYZABConfig>(strCncConfigPath);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ManagerNcAxisConfig.ReadNcConfigFromXML:" + ex.Message);
            }
        }
        /// <summary>
        /// Z goes through Write_Other instead of DownParameter_CNC directly, because some of its
        /// limit and homing fields are overwritten first. The TRAJ values are written after all
        /// axes, and SaveCNCIniFile must stay last so that everything written above reaches the
        /// file.
        /// </summary>
        public static void Write2Ini()
        {
            // Runs before any writer, so axis names, indices and compensation file paths are set
            // even if the loaded XML left them empty.
            InitXYZABPara(xyzabConfigPara);
            
            SelmeVio.FileOp.CNCNCIniFileWriteManager.InitCncMananger(strCncConfigIniPath);
            WriteINI.DownParameter_Default.WriteIniFile();//比如进给加工类型,刀具补偿等

            WriteINI.DownParamer_Common.WritetoIni(ref xyzabConfigPara.commonParamter);
            WriteINI.DownParameter_CircleArcLimit.WriteIniFile(ref xyzabConfigPara.circleLimit, ref xyzabConfigPara.arcLimit);
            WriteINI.DownParameter_CNC.WriteCNCIniFile(ref xyzabConfigPara.axisX);
            WriteINI.DownParameter_CNC.WriteCNCIniFile(ref xyzabConfigPara.axisY);
            Write_Other.WriteSimCNCParamterToIniFile(ref xyzabConfigPara.axisCncZ);
            Write_Other.WriteOtherCNCParamterToIniFile(xyzabConfigPara);

            SelmeVio.FileOp.CNCNCIniFileWriteManager.SaveCNCIniFile(strCncConfigIniPath);
        }
        /// <summary>
        /// Forces X, Y and Z on the given object to indices 0, 1 and 2; only these three axes are
        /// normalized here.
        /// </summary>
        public static void InitXYZABPara(XYZABConfig obj)
        {
            SetCncAxisDefaultPara(obj.axisX, 0);
            SetCncAxisDefaultPara(obj.axisY, 1);
            SetCncAxisDefaultPara(obj.axisCncZ, 2);
        }
        private static void SetCncAxisDefaultPara(CNCAxisParamter obj,int axisIndex)
        {
            // The name follows the index: 0 to 4 give X, Y, Z, A and B, and any other index uses
            // its digits, so index 7 gets the name "7".
            obj.sCNCAxisNum = axisIndex;
            if (axisIndex ==0)
                obj.sAxisName = "X";
            else if(axisIndex ==1)
                obj.sAxisName = "Y";
            else if(axisIndex ==2)
                obj.sAxisName = "Z";
            else if(axisIndex ==3)
                obj.sAxisName = "A";
            else if(axisIndex ==4)
                obj.sAxisName = "B";
            else
                obj.sAxisName = axisIndex.ToString();

            // Only an empty path is filled in; for example, axis Y gets "YCompenFile.ini". A null
            // path is not equal to string.Empty and stays null, and a path that is already set is
            // kept.
            if (obj.sCompenFilepath == string.Empty)
                obj.sCompenFilepath = obj.sAxisName + "CompenFile.ini";
            // The temporary path copies the final compensation path, so it also receives the
            // default when both paths were empty.
            if (obj.sCompenFilepathTemp == string.Empty)
                obj.sCompenFilepathTemp = obj.sCompenFilepath;
        }

        /// <summary>
        /// X轴快速的速度设置
        /// </summary>
        /// <returns></returns>
        public static double GetXAxisJogFastSpeed()
        {
            // Reads the current static instance, so the value reflects the latest load rather than
            // a copy taken earlier.
            return xyzabConfigPara.axisX.sCNCAxisJogQuickVel;
        }
        /// <summary>
        /// X轴慢速的速度设置
        /// </summary>
        /// <returns></returns>
        public static double GetXAxisJogSlowSpeed()
        {
            return xyzabConfigPara.axisX.sCNCManualSlowSpeed;
        }
        /// <summary>
        /// Y轴快速的速度设置
        /// </summary>
        /// <returns></returns>
        public static double GetYAxisJogFastSpeed()
        {
            return xyzabConfigPara.axisY.sCNCAxisJogQuickVel;
        }


        /// <summary>
        /// Y轴慢速的速度设置
        /// </summary>
        /// <returns></returns>
        public static double GetYAxisJogSlowSpeed()
        {
            return xyzabConfigPara.axisY.sCNCManualSlowSpeed;
        }
    }
    public class Write_Other
    {
        /// <summary>
        /// Overwrites four Z fields before writing: software limits off (0), minimum limit -1500,
        /// home mode 1 and limit signal logic 1. The argument refers to xyzabConfigPara.axisCncZ,
        /// so these values stay in the static instance and are serialized by the next Write2File.
        /// Always returns true.
        /// </summary>
        public static bool WriteSimCNCParamterToIniFile(ref CNCAxisParamter _ZaxisObj)
        {
            _ZaxisObj.nAxisOpenSoftwareLimit = 0;
            _ZaxisObj.sCNCAxisMinLimit = -1500;
            _ZaxisObj.nAxisHomeMode = 1;
            _ZaxisObj.nCNCAxisLimitSignalLogic = 1;
            WriteINI.DownParameter_CNC.WriteCNCIniFile(ref _ZaxisObj);
            return true;
        }


        /// <summary>
        /// Writes the TRAJ section and always returns true.
        /// </summary>
        public static bool WriteOtherCNCParamterToIniFile(XYZABConfig obj)
        {
            {
                //在CNC的配置文件中，写入系统参数的值
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ","DEFAULT_VELOCITY", "3500");
                // Uses the larger of the X and Y values; for example, X 2000 and Y 3000 write
                // "3000" as MAX_ACCELERATION. The same rule gives MAX_LINEAR_VELOCITY below, while
                // DEFAULT_VELOCITY and MAX_VELOCITY are fixed at 3500.
                double dMaxAccCNC = GetMaxValue(obj.axisX.sCNCAxisMaxAcc, obj.axisY.sCNCAxisMaxAcc);

                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "MAX_ACCELERATION", dMaxAccCNC.ToString());
                double dMaxVelCNC = GetMaxValue(obj.axisX.sCNCAxisMaxVel, obj.axisY.sCNCAxisMaxVel);

                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "MAX_LINEAR_VELOCITY", dMaxVelCNC.ToString());
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "MAX_VELOCITY", "3500");
                WriteCncAxisCount();
            }

            return true;
        }
        private static void WriteCncAxisCount()
        {
            // Reads the gantry switch from the static instance, not from the object passed to
            // WriteOtherCNCParamterToIniFile. A gantry value of 1 raises PLC_AXES from 2 to 3;
            // AXES stays 2 and COORDINATES stays XY in both branches.
            if (WriteIni.XYZABConfig.xyzabConfigPara.commonParamter.nGantryAxisOpen ==1)
            {
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "PLC_AXES", "3");
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "AXES", "2");
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "COORDINATES", "XY"); 
            }
            else
            {
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "PLC_AXES", "2");
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "AXES", "2");
                FileOp.CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "COORDINATES", "XY"); 
            }
        
        }

        /// <summary>
        /// 比较的结果是那个值较大
        /// </summary>
        /// <param name="dValue1"></param>
        /// <param name="dValue2"></param>
        /// <returns></returns>
        public static double GetMaxValue(double dValue1, double dValue2)
        {
            // When the values are equal, or when either is NaN so the comparison is false, the
            // second value is returned.
            return dValue1 > dValue2 ? dValue1 : dValue2;
        }
        /// <summary>
        /// Copies one CNC axis setting into the NC axis structure field by field. The unit change
        /// factor, speed loop feedforward and soft limit tolerance are fixed at 1.
        /// </summary>
        public static void CopyCncAxisToNcAxis(ref CNCAxisParamter CncSourcesObj, ref StandardNCAxisCtrlPara NcObj,string strAxisName,double strID)
        {
            NcObj.sAxisName = strAxisName;
            NcObj.strID = strID;
            NcObj.nAxisType = CncSourcesObj.nCNCAxisType;
            NcObj.nAxisEncoderDirection = CncSourcesObj.nCNCAxisEncoderDirection;
            NcObj.nAxisEncoderType = CncSourcesObj.nAxisHomeMode;
            NcObj.sAxisPlusePerCircle = CncSourcesObj.sCNCAxisPlusePerCircle;          
            NcObj.sAxisDistancePerCircle = CncSourcesObj.sCNCAxisThreadPitch;
            NcObj.sAxisUnitChangePif = 1;
            NcObj.sSpeedLoopFeedforward = 1;
            // Each of the four limit logic cases sets the positive and negative flags separately,
            // with 0 for open and 1 for closed; for example, PositiveCloseNegativeOpen gives
            // positive 1 and negative 0. Any other value leaves both flags as they were.
            if (CncSourcesObj.nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.BothNormalOpen)
            {
                NcObj.nAxisLimitsignallogic = 0;
                NcObj.nNegLimitsignallogic = 0;
            }
            else if (CncSourcesObj.nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.BothNormalClose)
            {
                NcObj.nAxisLimitsignallogic = 1;
                NcObj.nNegLimitsignallogic = 1;
            }
            else if (CncSourcesObj.nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.PositiveCloseNegativeOpen)
            {
                NcObj.nAxisLimitsignallogic = 1;
                NcObj.nNegLimitsignallogic = 0;
            }
            else if (CncSourcesObj.nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.PositiveOpenNegativeClose)
            {
                NcObj.nAxisLimitsignallogic = 0;
                NcObj.nNegLimitsignallogic = 1;
            }

            NcObj.sAxisPosSoftLimit = CncSourcesObj.sCNCAxisMaxLimit;
            NcObj.sAxisNegSoftLimit = CncSourcesObj.sCNCAxisMinLimit;
            // One CNC switch drives both soft limit enables, so the positive and negative limits
            // are always enabled or disabled together.
            NcObj.nAxisOpenPosLimit = CncSourcesObj.nAxisOpenSoftwareLimit;
            NcObj.nAxisOpenNegLimit = CncSourcesObj.nAxisOpenSoftwareLimit;

            NcObj.nAxisZeroSignalLogic=CncSourcesObj.nCNCAxisZeroSignalLogic;
            NcObj.sHomeSearchVelocity=CncSourcesObj.sCNCAxisHomeSearchVel;
            NcObj.sHomeLeaveVelocity = CncSourcesObj.sCNCAxisHomeLatchVel;
            NcObj.sAxisZHomeAccTime = CncSourcesObj.sCNCAxisAccUpTime;
            //1:常开 2：常闭
            NcObj.nAxisZHomeSignalType = CncSourcesObj.nCNCAxisHomeSignal;
            //原点靠近信号的采用干涉方式:0关闭，1正向，2负向
            if (CncSourcesObj.nCNCAxisHomeSignal == 0)
                NcObj.nAxisZHomeSignalType = 0;
            else if (CncSourcesObj.nCNCAxisHomeSignal == 1)
            {
                // Home signal 0 maps to 0. Signal 1 maps to 1 for a positive home direction and to
                // 2 otherwise. Any other signal value keeps the raw copy made just above.
                if (CncSourcesObj.nCNCAxisHomeDirection == (int)HomeDirection.Postive)
                {
                    NcObj.nAxisZHomeSignalType = 1;
                }
                else
                {
                    NcObj.nAxisZHomeSignalType = 2;
                }
            }
            // Any direction other than Postive is written as 0, not only an explicit negative
            // value.
            NcObj.nAxisHomeDirection = CncSourcesObj.nCNCAxisHomeDirection == (int)HomeDirection.Postive ? 1 : 0;
            NcObj.nAxisHomeMode = CncSourcesObj.nAxisHomeMode;
            NcObj.HomeBackDistance = CncSourcesObj.sCNCAxisHomeOffset;
            // The homed position goes to one of two fields depending on the home mode. Mode 0 uses
            // it as the position set after backing off, with zero origin error. Mode 1 uses it as
            // the origin error, with the set position 0. Other modes leave both fields unchanged.
            if (CncSourcesObj.nAxisHomeMode == 0)//闭环
            {
                NcObj.AfterbackSetPostion = CncSourcesObj.sCNCAxisHomedPostion;
                //机械原点偏差
                NcObj.sAxisZeroError = 0;
            }
            else if (CncSourcesObj.nAxisHomeMode == 1)
            {
                //机械原点偏差
                NcObj.sAxisZeroError = CncSourcesObj.sCNCAxisHomedPostion;
                NcObj.AfterbackSetPostion = 0;
            }
            ///jog控制参数
            NcObj.sAxisZJogAccTime = CncSourcesObj.sCNCAxisJogAccTime;
            NcObj.sAxisJogControlVel = CncSourcesObj.sCNCManualSlowSpeed;
            NcObj.sAxisJogControlQuickVel = CncSourcesObj.sCNCAxisJogQuickVel;

            NcObj.sAxisVel = CncSourcesObj.sCNCAxisMaxVel;
            // Acceleration and deceleration both take the automatic acceleration value.
            NcObj.sAxisAcc = CncSourcesObj.sCNCAxisAutoAcc;
            NcObj.sAxisDece = CncSourcesObj.sCNCAxisAutoAcc;

            // Jerk is the automatic acceleration divided by the up time scaled down by 1000. Both
            // operands are doubles, so a zero divisor gives infinity, or NaN when the acceleration
            // is also zero, instead of an exception.
            double dTimeAcc = CncSourcesObj.sCNCAxisAccUpTime/1000;
            double dAcc = CncSourcesObj.sCNCAxisAutoAcc;
            NcObj.sAxisJerk = dAcc / dTimeAcc;
            NcObj.sNCAxisMaxFerror = CncSourcesObj.sCNCAxisMaxFerror;
            NcObj.sAxisSoftLimitToleranceV2 = 1;
        }
    }
}
