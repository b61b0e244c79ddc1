/*
 * Copies the general trajectory settings of a CommonParamter object into the TRAJ section of the
 * CNC ini through CNCNCIniFileWriteManager. Each field is written to one key with one call.
 * Integer and boolean fields are turned into text with ToString here. The other fields go to
 * IniWriteCNCValue as they are, which the tests show accepts doubles and writes 10.0 as "10". The
 * method only reads obj and assigns nothing back through the ref.
 */
using SelmeVio.FileOp;

namespace SelmeVio.WriteINI
{
    public class DownParamer_Common
    {
        /// <summary>
        /// 写CNC的通用参数
        /// </summary>
        public static void WritetoIni(ref CommonParamter obj)
        {
            // The key order is the order of the calls; every key goes to the same TRAJ section of
            // the ini the manager currently holds.
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "GANTRY_AXIS_OPEN", obj.nGantryAxisOpen.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "CNC_AXIS_COUNT", obj.nCncAxisCount.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "BACKSET_POINT_SPEED", obj.sBacksetPointSpeed);
            // Fields passed without ToString, such as this coefficient, are formatted by the
            // IniWriteCNCValue overload for their own type rather than here.
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "CORNER_VEL_COEFFICIENT", obj.dCornerVelCoefficient);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "CORNER_VEL_COEFFICIENT_V2", obj.dCornerVelCoefficientV2);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "ARC_VEL_COEFFICIENT", obj.dArcVelCoefficient);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "ARC_VEL_COEFFICIENT_V2", obj.dArcVelCoefficientV2);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "FILTER_LEVEL", obj.nFilterLevel.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "AUTO_ENABLE_VEL_S_TYPE", obj.nAutoEnableVelSType.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "FIR_VEL", obj.dFIR_VEL);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "FIR_DELAY", obj.dFIR_DELAY);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "GANTRY_FOLLOW_ERROR", obj.sCNCGantryFollowError);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "GANTRY_SAME_DIR", obj.nCNCGantrySameDir.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "ALLOW_GANTRY_FOLLOW_ERROR_TIME", obj.dAllowGantryFollowErrorTime);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "STOP_POS_ERROR_SET", obj.dStopPosErrorSet);
            // bool.ToString writes "True" or "False", as the test expecting "True" shows, unlike
            // the 1/0 that the small circle ENABLE key gets.
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "SLAVE_Y1_ENCODE_DIR_NEGATION", obj.bSlaveY1EncodeDirNegation.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "XY_PARA_SYN_TYPE", obj.nXYParaSynType.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "XY_LIMIT_LOGIC_DEFAULT", obj.nXYLimitLogicDefault.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "FILTER", obj.nFilter.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "FILTER_V2", obj.nFilterV2.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "SLAVES_NUM", obj.nSlavesNum.ToString());
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "POWER_DELAY", obj.PowerDalay);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "CALIBRATION_VELOCITY", obj.dCalibrationVelocity);
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "Z_ACT_POS", obj.dZActPos);
        }
    }
}
