/*
 * Writes a fixed set of general CNC settings into the INI file through
 * CNCNCIniFileWriteManager.IniWriteCNCValue. It covers the TRAJ, HAL, DISPLAY, EMC, EMCIO, EMCMOT,
 * RS274NGC, TASK and FILTER sections. The method takes no input, so every call writes the same
 * literal values; only the per-axis sections come from user parameters.
 */
using SelmeVio.FileOp;

namespace SelmeVio.WriteINI
{
    public class DownParameter_Default
    {
        public static void WriteIniFile()
        {
            // Arc blending and the corner tolerance go into TRAJ alongside the units, cycle time
            // and blend velocity limit written below.
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "ARC_BLEND_ENABLE", "1");
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "BLEND_CORNER", "0.03");

            CNCNCIniFileWriteManager.IniWriteCNCValue("HAL", "SIM_CONTROL_ENABLE", "0");
            CNCNCIniFileWriteManager.IniWriteCNCValue("HAL", "HALFILE", "hal_component.hal");
            // Trajectory units are fixed to mm for linear moves and degree for angular moves for
            // the whole machine.
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "LINEAR_UNITS", "mm");
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "ANGULAR_UNITS", "degree");
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "CYCLE_TIME", "0.010");
            CNCNCIniFileWriteManager.IniWriteCNCValue("TRAJ", "BLEND_VELOCITY_LIMIT", "200");

            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "CYCLE_TIME", "0.010");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "DISPLAY", "axis");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "GEOMETRY", "XYZ");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "HELP_FILE", "tklinuxcnc.txt");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "INTRO_GRAPHIC", "galtero.gif");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "INTRO_TIME", "5");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "MAX_FEED_OVERRIDE", "2");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "POSITION_FEEDBACK", "ACTUAL");
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "POSITION_OFFSET", "RELATIVE");
            // The program prefix is an absolute path on the controller's file system, written
            // verbatim.
            CNCNCIniFileWriteManager.IniWriteCNCValue("DISPLAY", "PROGRAM_PREFIX", "/home/galtero/SolsaRex/nc_files");

            CNCNCIniFileWriteManager.IniWriteCNCValue("EMC", "DEBUG", "0");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMC", "MACHINE", "SolsaRex-HMI");
            // "$Revision$" is written as a literal string; nothing here expands it.
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMC", "VERSION", "$Revision$");

            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCIO", "CYCLE_TIME", "0.100");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCIO", "EMCIO", "io");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCIO", "TOOL_TABLE", "sim.tbl");

            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "EMCMOT", "motmod");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "COMM_TIMEOUT", "1.0");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "COMM_WAIT", "0.010");
            // Servo, base and trajectory periods are fixed integers passed through as text without
            // conversion.
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "SERVO_PERIOD", "1000000");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "BASE_PERIOD", "50000");
            CNCNCIniFileWriteManager.IniWriteCNCValue("EMCMOT", "TRAJ_PERIOD", "100000");

            CNCNCIniFileWriteManager.IniWriteCNCValue("RS274NGC", "PARAMETER_FILE", "sim.var");

            CNCNCIniFileWriteManager.IniWriteCNCValue("TASK", "CYCLE_TIME", "0.001");
            CNCNCIniFileWriteManager.IniWriteCNCValue("TASK", "TASK", "milltask");

            // The extension list names three image types plus a descriptive label. Each extension,
            // without its dot, is then mapped to the same filter program in the lines below.
            CNCNCIniFileWriteManager.IniWriteCNCValue("FILTER", "PROGRAM_EXTENSION", ".png,.gif,.jpg,Grayscale Depth Image");
            CNCNCIniFileWriteManager.IniWriteCNCValue("FILTER", "png", "image-to-gcode");
            CNCNCIniFileWriteManager.IniWriteCNCValue("FILTER", "gif", "image-to-gcode");
            CNCNCIniFileWriteManager.IniWriteCNCValue("FILTER", "jpg", "image-to-gcode");
        }
    }
}
