/*
 * Writes one CNC axis's configuration into the CNC INI file through
 * CNCNCIniFileWriteManager.IniWriteCNCValue, one key per call, all under a section built from the
 * axis number. Several values are derived along the way and stored back into the ref argument
 * before they are written: the signed output scale, the jog acceleration settings, and the homed
 * position and home offset. The home values come either from the absolute-encoder offset or from
 * BackDistanceCal. GetLimitLogic turns the combined limit-signal setting into the trigger level of
 * one side, used when a limit switch serves as the home signal.
 */
using SelmeVio.FileOp;
using System;
using WindowsFormsApp1;
using WindowsFormsApp1._01_MachinePara;

namespace SelmeVio.WriteINI
{
    public class DownParameter_CNC
    {

        /// <summary>
        /// 写CNC的轴参数
        /// </summary>
        public static void WriteCNCIniFile(ref CNCAxisParamter axisObj)
        {
            // Every key below goes into this one section; for axis number 2 the section is
            // "AXIS_2". Two axes with the same number therefore write into the same section.
            string key = "AXIS_" + axisObj.sCNCAxisNum.ToString();

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ID", axisObj.sCNCAxisNum.ToString());
            // The axis name is stored under a key equal to the section name itself, so axis 2 gets
            // a line like AXIS_2 = name inside section AXIS_2.
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, key, axisObj.sAxisName);

            if (axisObj.nCNCAxisType == 0)
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "TYPE", "LINEAR");
            else if (axisObj.nCNCAxisType == 1)
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "TYPE", "LINEAR");

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "TypeMHMI", axisObj.nCNCAxisTypeHMI.ToString());

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "UNITS", axisObj.strCNCAxisUnits);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "AXIS_PLUSE_PER_CIRCLE", axisObj.sCNCAxisPlusePerCircle);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "AXIS_THREAD_PITCH", axisObj.sCNCAxisThreadPitch);

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "AXIS_ENCODER_DIRECTION", axisObj.nCNCAxisEncoderDirection.ToString());

            // Output scale is pitch divided by pulses per circle; with floating-point values, a
            // pitch of 5 and 10000 pulses gives 0.0005.
            double tempScale = axisObj.sCNCAxisThreadPitch / axisObj.sCNCAxisPlusePerCircle;
            // Only an encoder direction of exactly 1 keeps the scale positive. Any other value,
            // including 0, negates it, so the example becomes -0.0005.
            axisObj.sCNCAxisOutputScale = axisObj.nCNCAxisEncoderDirection == 1 ? tempScale : -tempScale;
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "OUTPUT_SCALE", axisObj.sCNCAxisOutputScale);

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "FERROR", axisObj.sCNCAxisMaxFerror);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MIN_FERROR", axisObj.sCNCAxisMinFerror);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MAX_LIMIT", axisObj.sCNCAxisMaxLimit);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MIN_LIMIT", axisObj.sCNCAxisMinLimit);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HARDLIMIT_HIGH_LEVEL_TRIGGER", axisObj.nCNCAxisLimitSignalLogic.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "SOFTLIMIT_ENABLE", axisObj.nAxisOpenSoftwareLimit.ToString());

            // Jog acceleration time is not set on its own; it is copied from the automatic
            // acceleration-up time and saved back into the axis object.
            axisObj.sCNCAxisJogAccTime = axisObj.sCNCAxisAccUpTime;
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "JOG_ACC_TIME", axisObj.sCNCAxisJogAccTime);

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ENABLE_VEL_S", "1");
            // Likewise, jog acceleration mirrors the automatic acceleration. The same max velocity
            // value is also written as DEFAULT_VELOCITY, JOG_MAX_VELOCITY and MAX_VELOCITY.
            axisObj.sCNCAxisJogAcc = axisObj.sCNCAxisAutoAcc;
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "JOG_ACCELERATION", axisObj.sCNCAxisJogAcc);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "JOG_VELOCITY", axisObj.sCNCManualSlowSpeed);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "JOG_MAX_QUICK_VELOCITY", axisObj.sCNCAxisJogQuickVel);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "DEFAULT_ACCELERATION", axisObj.sCNCAxisAutoAcc);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "DEFAULT_VELOCITY", axisObj.sCNCAxisMaxVel);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "JOG_MAX_VELOCITY", axisObj.sCNCAxisMaxVel);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MAX_ACCELERATION", axisObj.sCNCAxisMaxAcc);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_DIRECTION", axisObj.nCNCAxisHomeDirection.ToString());
            // Only the magnitudes are kept, so the sign written below depends solely on the home
            // direction, whatever sign the user entered.
            double tempHomeSearchVel = Math.Abs(axisObj.sCNCAxisHomeSearchVel);
            double tempHomeLatchVel = Math.Abs(axisObj.sCNCAxisHomeLatchVel);

            // The search and latch velocities always get opposite signs. With search -20 and latch
            // 5, the Postive branch writes "20" and "-5", and direction 1 writes "-20" and "5". A
            // direction matching neither branch writes neither key.
            if (axisObj.nCNCAxisHomeDirection == (int)HomeDirection.Postive)
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SEARCH_VEL", tempHomeSearchVel.ToString());
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_LATCH_VEL", "-" + tempHomeLatchVel);
            }
            else if (1 == axisObj.nCNCAxisHomeDirection)
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SEARCH_VEL", "-" + tempHomeSearchVel);
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_LATCH_VEL", tempHomeLatchVel.ToString());
            }

            // Home mode 1 puts the absolute offset directly into the homed position with zero home
            // offset. Any other mode derives both from the home signal, direction, back distance
            // and the rollback flag via BackDistanceCal.
            if (axisObj.nAxisHomeMode == 1)
            {
                axisObj.sCNCAxisHomedPostion = axisObj.AbsHomePosOffset;
                axisObj.sCNCAxisHomeOffset = 0;
            }
            else
            {
                BackDistanceCal bdCal = new BackDistanceCal();
                BackDistancCalResult result = bdCal.Calc(axisObj.nCNCAxisHomeSignal, axisObj.nCNCAxisHomeDirection, axisObj.sCNCAxisBackDistance, axisObj.rollbackedCoordinateShow);
                axisObj.sCNCAxisHomedPostion = result.HomedPostion;
                axisObj.sCNCAxisHomeOffset = result.HomeOffset;
            }

            // The home offset field is written under HOME and the homed position under
            // HOME_OFFSET.
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME", axisObj.sCNCAxisHomeOffset);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_OFFSET", axisObj.sCNCAxisHomedPostion);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_BACKDISTANCE", axisObj.sCNCAxisBackDistance);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SEQUENCE", axisObj.nCNCAxisHomeSequence.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "CNCAXIS_HOME_SIGNAL_TYPE", axisObj.nCNCAxisHomeSignal.ToString());

            // Signal 0 takes its trigger level from the zero-signal logic. Signal 1 uses a limit
            // switch, so the side is picked by home direction: "1" with the positive limit's
            // level, otherwise "2" with the negative limit's level. Other signal values write
            // neither key.
            if (axisObj.nCNCAxisHomeSignal == 0)
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SIGNAL", "0");
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_HIGH_LEVEL_TRIGGER", axisObj.nCNCAxisZeroSignalLogic.ToString());
            }
            else if (axisObj.nCNCAxisHomeSignal == 1)
            {
                if (axisObj.nCNCAxisHomeDirection == (int)HomeDirection.Postive)//正向
                {
                    CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SIGNAL", "1");
                    CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_HIGH_LEVEL_TRIGGER", DownParameter_CNC.GetLimitLogic(axisObj.nCNCAxisLimitSignalLogic, true));
                }
                else
                {
                    CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_SIGNAL", "2");
                    CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_HIGH_LEVEL_TRIGGER", DownParameter_CNC.GetLimitLogic(axisObj.nCNCAxisLimitSignalLogic, false));
                }

            }

            // Any home signal other than 0 writes YES here, including values the branch above does
            // not handle.
            if (axisObj.nCNCAxisHomeSignal == 0)//使用零点回原
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_IGNORE_LIMITS", "NO");
            }
            else // 使用限位回原
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_IGNORE_LIMITS", "YES");
            }

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_FINAL_VEL", axisObj.sCNCAxisHomeFinalVel);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "rollbackedCoordinateShow", axisObj.rollbackedCoordinateShow.ToString());

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_ABSOLUTE_ENCODER", axisObj.nAxisHomeMode.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_PROTECT", axisObj.nCNCHomeProtect.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOMEING_REVERSERUNMAX", axisObj.sCNCAxisHomeingReverseRunMAX.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOMEING_MAXMOMENT", axisObj.sCNCAxisHomeingMaxMoment.ToString());

            // These two keys are fixed at "0" for every axis, regardless of the axis fields.
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_IS_SHARED", "0");
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "VOLATILE_HOME", "0");
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MAX_VELOCITY", axisObj.sCNCAxisMaxVel);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "DEFAULT_DECELERATION", axisObj.sCNCAxisAutoDece);

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ACC_UP_TIME", axisObj.sCNCAxisAccUpTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ACC_DOWN_TIME", axisObj.sCNCAxisAccDownTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "DEC_UP_TIME", axisObj.sCNCAxisDecUpTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "DEC_DOWN_TIME", axisObj.sCNCAxisDecDownTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ENABLE_VEL_S", "2");

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_VELOCITY", axisObj.sCNCAxisG00Velocity);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_ACCELERATION", axisObj.sCNCAxisG00Acceleration);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_ACC_TIME", axisObj.sCNCAxisG00AccTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_ACC_TIME_V2", axisObj.sCNCAxisG00AccTimeV2);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_DEC_TIME", axisObj.sCNCAxisG00DecTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "G00_DEC_TIME_V2", axisObj.sCNCAxisG00DecTimeV2);

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "PAUSE_DECELERATION", axisObj.sCNCAxisPauseDeceleration);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "PAUSE_DEC_TIME", axisObj.sCNCAxisPauseDecTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "HOME_USE_INDEX",axisObj.nCNCAxisHomeUseIndex.ToString());

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "BACKLASH", axisObj.sCNCAxisBackLash );
            // This key gets lowercase "true"/"false", while COMP_OPEN below uses bool.ToString(),
            // which yields "True"/"False".
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "KPP_Enable", axisObj.bEnableFeedFront == true ? "true" : "false");
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "KPP", axisObj.dFeedFront.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "BACKLASH_CYCLES", axisObj.sCNCAxisBacklashCycles);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COMP_OPEN", axisObj.bOpenPitchCompensation.ToString());

            // COMP_FILE holds the path only while pitch compensation is on and is blank otherwise.
            // COMP_FILE_TEMP always receives the path, so it stays in the file while COMP_FILE is
            // blank.
            if (axisObj.bOpenPitchCompensation)
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COMP_FILE", axisObj.sCompenFilepathTemp);
            }
            else
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COMP_FILE", "");
            }

            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COMP_FILE_TEMP", axisObj.sCompenFilepathTemp);
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COMP_FILE_TYPE", axisObj.nCompensationMode.ToString());
        }

        /// <summary>
        /// Returns 0 or 1 for one side of the limit pair. It is used above as the home trigger
        /// level when a limit switch serves as the home signal.
        /// </summary>
        public static int GetLimitLogic(int nCNCAxisLimitSignalLogic, bool bPosLimit)
        {
            int posLogic = 0;
            int negLogic = 0;

            // Each LimitSignalLogic value sets both sides at once. For example,
            // PositiveCloseNegativeOpen gives 1 for the positive side and 0 for the negative side.
            // A value matching none of the four cases leaves both at 0.
            if (nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.BothNormalOpen)
            {
                posLogic = 0;
                negLogic = 0;
            }
            else if (nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.BothNormalClose)
            {
                posLogic = 1;
                negLogic = 1;
            }
            else if (nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.PositiveCloseNegativeOpen)
            {
                posLogic = 1;
                negLogic = 0;
            }
            else if (nCNCAxisLimitSignalLogic == (int)LimitSignalLogic.PositiveOpenNegativeClose)
            {
                posLogic = 0;
                negLogic = 1;
            }

            // bPosLimit picks which side's level is returned; the other computed level is
            // discarded.
            if (bPosLimit)
                return posLogic;
            else
                return negLogic;


        }
    }
}
