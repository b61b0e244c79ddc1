/*
 * Writes one NC axis into the NC ini data as the section AXIS_<id>, mixing values from the axis
 * structure with fixed constants. The AXIS_0 section also gets height sensor and follow settings.
 * These come from the auxiliary and follow configurations and from the NC Z axis in
 * ManagerNcAxisConfig, not from the axis passed in. WriteStaticPara2NCConfig merges static
 * parameters from a separate file into the same NC ini data.
 */
using System;

namespace SelmeVio.WriteINI
{
    class DownParameter_NC
    {
        /// <summary>
        /// Overwrites the structure's name and id with the arguments before use, so the section key
        /// always follows axisId; for example, axisId 0 gives "AXIS_0".
        /// </summary>
        public static void WriteIniFile(ref StandardNCAxisCtrlPara axisObj,string strAxisName, int axisId)
        {
            axisObj.sAxisName =strAxisName;
            axisObj.strID = axisId;
            string key = "AXIS_" + axisObj.strID.ToString();
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "AxisName", axisObj.sAxisName);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_OPEN_NEG_LIMIT", axisObj.nAxisOpenNegLimit.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_OPEN_POS_LIMIT", axisObj.nAxisOpenPosLimit.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_HOME_DIRECTION", axisObj.nAxisHomeDirection.ToString());

            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_FOLLOW_DIRECTION", "0");

            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_MANUAL_SLOW_VEL", (axisObj.sAxisJogControlVel));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_MANUAL_FAST_VEL", (axisObj.sAxisJogControlQuickVel));
            // The larger limit is always written as DD_POS_SOFT_LIMIT. Reversed input such as
            // positive -10 and negative 500 is written as positive 500 and negative -10.
            if (axisObj.sAxisPosSoftLimit < axisObj.sAxisNegSoftLimit)
            {   
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_POS_SOFT_LIMIT", (axisObj.sAxisNegSoftLimit));
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_NEG_SOFT_LIMIT", (axisObj.sAxisPosSoftLimit));
            }
            else
            {
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_POS_SOFT_LIMIT", (axisObj.sAxisPosSoftLimit));
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_NEG_SOFT_LIMIT", (axisObj.sAxisNegSoftLimit));
            }
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_SOFTLIMIT_TOLERANCE", (axisObj.sAxisSoftLimitToleranceV2));
            //NC只有Z轴有高速高加速
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_VEL", "2200");
            // DD_AXIS_VEL above is fixed at 2200 for every axis; only the default velocity,
            // acceleration, deceleration and jerk come from the structure.
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_DEFAULT_VEL", (axisObj.sAxisVel));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_DCC", (axisObj.sAxisDece));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_ACC", (axisObj.sAxisAcc));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_JERK", (axisObj.sAxisJerk)); 

            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_TYPE", (axisObj.nAxisType.ToString()));
            // The output scale is distance per turn divided by pulses per turn, negated unless the
            // encoder direction is 1. For example, 10 per turn over 10000 pulses gives 0.001, or
            // -0.001 for any other direction.
            double dEncoderValue = axisObj.sAxisDistancePerCircle / axisObj.sAxisPlusePerCircle;
            double dOutputValue = axisObj.nAxisEncoderDirection == 1 ? dEncoderValue : -dEncoderValue;
            //设置编码器方向对
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_OUTPUT_SCALE", (dOutputValue.ToString("")));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_HOME_SLOW_VEL", (axisObj.sHomeLeaveVelocity));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_HOME_FAST_VEL", (axisObj.sHomeSearchVelocity));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_ENCODER_TYPE", (axisObj.nAxisEncoderType.ToString()));
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_VEL_FEEDFORWARD", (axisObj.sSpeedLoopFeedforward));//速度环补偿系数
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_MAX_POSLAG_VALUE", (axisObj.sNCAxisMaxFerror));//最大跟随误差
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_VEL_SCALE_FACTOR", (axisObj.sAxisUnitChangePif));//单位转换系数
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_HOME_ABSOLUTE_OFFSET", (axisObj.sAxisZeroError));//原点回归偏移量
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "AXIS_HOME_MOVETO_POS", axisObj.HomeBackDistance);//原点找到后的偏移量
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_HOME_BACK_DIS", 10);//原点回归开始后，退至原点位置的距离。阶段距离后，才开始执行点位运动

            //设置Z轴的参数
            if (key == "AXIS_0")
            {
                //NC的高度传感器类型为循迹的情况
                if (AuxiliaryConfig.auxiliaryParaConfig.auxiliaryParameter.nHeightSensorType == (int)HeightSensorType.Prester)
                    FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_HEIGHT_TYPE", 0);
                else //非循迹的情况
                    FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_HEIGHT_TYPE", FollowParaConfig.follwAxisCtrlPara.CalibrationTypeNC == 2 ? 1 : 0);

                // This block runs only for the AXIS_0 section. Just above, BD_HEIGHT_TYPE is 0 for
                // a Prester sensor and otherwise is 1 only when the follow calibration type is 2.
                // The calibration, board-finding and warning values below come from the axis
                // structure.
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_CALIBRATION_DIR", axisObj.BD_CALIBRATION_DIR);
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "CALI_CAP_STEP", axisObj.CALI_CAP_STEP);
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "FIND_BOARD_VEL", axisObj.FIND_BOARD_VEL);
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "LEAVE_BOARD_VEL", axisObj.LEAVE_BOARD_VEL);
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "H_WARN_HEIGHT", axisObj.H_WARN_HEIGHT);
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "H_WARN_FILTER_TIME", axisObj.H_WARN_FILTER_TIME);
                // Follow parameters go into the same AXIS_0 section and are taken from the static
                // follow configuration.
                IniWriteZAxisParaNCValue(key,ref FollowParaConfig.follwAxisCtrlPara);
            }
            // Written for every axis, independent of the sign applied to the output scale: a
            // negated encoder writes 0, otherwise 1.
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_ENCODER_DIRECTION", axisObj.EncodeDirNegation ? 0 : 1);
            // Torque parameters are written only for ids 2 and above, so the AXIS_0 and AXIS_1
            // sections never receive them.
            if (axisId > 1)
            {// 张力控制参数
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_MOTOR_POLARITY", axisObj.BD_MOTOR_POLARITY.ToString());
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_AXIS_MAX_TORQUE", axisObj.DD_AXIS_MAX_TORQUE.ToString());
                FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_TORQUE_FEEDFORWARD", axisObj.DD_TORQUE_FEEDFORWARD.ToString());
            }

            // Gantry settings and the follow down velocity are written for every axis, whatever
            // its id.
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "BD_GANTRY_DIRECTION", axisObj.nGantryDirection.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_GANTRY_MASTER", axisObj.dGantryAxisNumber.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_GANTRY_MAX_DIFF", axisObj.dGantryError.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(key, "DD_FOLLOW_DOWN_VEL", axisObj.dFollowDownVelForFindEdge);
        }
        /// <summary> 初始化FollwAxisCtrlPara(随行轴结构体)参数 </summary>
        /// <param name="strSection"></param>
        /// <param name="follwAxisCtrlPara"></param>
        public static void IniWriteZAxisParaNCValue(string strSection, ref FollwAxisCtrlPara follwAxisCtrlPara)
        {
            StandardNCAxisCtrlPara _standardaxisCtrlPara = ManagerNcAxisConfig.NcAxisConfigPara.axisZ;

            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_VEL", follwAxisCtrlPara.AxisFollowVelocity);
            //跟随加速度取值与Z轴高速加速度一致
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_ACC", _standardaxisCtrlPara.sAxisAcc);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_DCC", _standardaxisCtrlPara.sAxisDece);//跟随减速度
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_JERK", (_standardaxisCtrlPara.sAxisJerk));
            // The follow gains KI and KD, the KI saturation and the adjust velocity are fixed at
            // 0, and DD_FOLLOW_TYPE below is fixed at 3.
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_KI", 0);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_KD", 0);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_KISATURATION", 0);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_ADJUST_VEL", 0);

            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_WIDTH", follwAxisCtrlPara.AxisFollowInPlaceWidth);
            //跟随最大下降量取值10
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_DOWN_RESPONSE", "10");
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_LIFT_RESPONSE", follwAxisCtrlPara.AxisFollowLiftRespone);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_TIME_OUT", follwAxisCtrlPara.AxisFollowTimeout);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FOLLOW_TYPE", "3");
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_LEARFROG_N", follwAxisCtrlPara.dLeapfroggingCompCycle.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_FROG_DOWN_DISTANCE", follwAxisCtrlPara.dMaxLeapfroggingDownDtg.ToString());
            //NC高度校准压下距离
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_CALIBRATION_HEIGHT", "5");
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "RTCALI_BODYCAP_WARN", AuxiliaryConfig.auxiliaryParaConfig.auxiliaryParameter.sAxisZFollowTRAAlarmValue230810.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_LP_FREQ", follwAxisCtrlPara.nFollowfilterfrequency.ToString());
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "DD_VEL_ADJUST_PERIOD", _standardaxisCtrlPara.dSystemVelAdjustDelay);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "BD_FOLLOW_DOWN_PROTECT", follwAxisCtrlPara.nEdgeFollowProtectTouchPanel);
            FileOp.CNCNCIniFileWriteManager.IniWriteNCValue(strSection, "CAL_OVER_UP_COORD", follwAxisCtrlPara.AxisEndLiftPostion);
        }

        /// <summary>
        /// Returns without any change when StaticConfigPara.of is missing from the System folder
        /// under the startup path. Otherwise it loads that file into the static NC manager and
        /// merges its data into the NC ini data. Any failure is rethrown as an Exception carrying
        /// the inner message.
        /// </summary>
        public static void WriteStaticPara2NCConfig()
        {
            try
            {
                string filePath = System.Windows.Forms.Application.StartupPath + "/System/StaticConfigPara.of";
                if (!System.IO.File.Exists(filePath))
                    return;

                SelmeVio.FileOp.StaticParaForNC.InitStaticNcMananger(filePath);
                SelmeVio.FileOp.CNCNCIniFileWriteManager._iniNCData.Merge(SelmeVio.FileOp.StaticParaForNC._staticNCData);
            }
            catch (Exception ex)
            {
                throw new Exception("保存NC静态参数失败===》函数位置:DownParameter_NC.WriteStaticPara2NCConfig:" + ex.Message);
            }
        }
    }
}
