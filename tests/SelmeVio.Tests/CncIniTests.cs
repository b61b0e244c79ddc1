/*
 * Tests for writing the CNC configuration ini and for the homing and limit conversions between CNC
 * axis and NC axis parameters. The ini tests change the static XYZABConfig.xyzabConfigPara, write
 * it, and read the file back with IniParser, so every check compares the text stored in the file.
 * WriteCncIni covers the whole configuration. WriteAxis writes a single axis section with the
 * init, write and save sequence of CNCNCIniFileWriteManager. The BackDistanceCal and
 * CopyCncAxisToNcAxis tests call the conversions directly, without files.
 */
using System.IO;
using IniParser.Model;
using SelmeVio.FileOp;
using SelmeVio.WriteINI;
using SelmeVio.WriteIni;
using WindowsFormsApp1._01_MachinePara;
using Xunit;

namespace SelmeVio.Tests
{
    public class CncIniTests : StartupFolderTest
    {
        public CncIniTests()
        {
            // xUnit builds a new instance for each test, so this reload runs before every test and
            // undoes the changes earlier tests made to the shared static configuration.
            Reload(typeof(XYZABConfig));
        }

        private static IniData WriteCncIni()
        {
            XYZABConfig.Write2File();
            XYZABConfig.Write2Ini();
            // The ini is parsed from the file Write2Ini produced, so assertions see values exactly
            // as formatted on disk.
            return ReadIni(XYZABConfig.strCncConfigIniPath);
        }

        private static KeyDataCollection WriteAxis(CNCAxisParamter axis)
        {
            // The folder is created first so that saving to this path can succeed in a fresh
            // startup folder.
            string path = Config("CncAxis.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            CNCNCIniFileWriteManager.InitCncMananger(path);
            DownParameter_CNC.WriteCNCIniFile(ref axis);
            CNCNCIniFileWriteManager.SaveCNCIniFile(path);
            // The section name is AXIS_ followed by sCNCAxisNum.
            return ReadIni(path)["AXIS_" + axis.sCNCAxisNum];
        }

        /// <summary>
        /// The common parameters come back as text ("12.5", "4", "True"); the circle table gives
        /// COUNT 2 with its second pair 10/150. The arc limit gets one entry while left disabled,
        /// so it still writes ENABLE 0 with COUNT 1.
        /// </summary>
        [Fact]
        public void Write2Ini_WritesCommonParamterAndCircleArcLimits()
        {
            XYZABConfig cfg = XYZABConfig.xyzabConfigPara;
            cfg.commonParamter.dFIR_VEL = 12.5;
            cfg.commonParamter.nFilterLevel = 4;
            cfg.commonParamter.bSlaveY1EncodeDirNegation = true;
            cfg.circleLimit.bEnable = true;
            cfg.circleLimit.list_Radius.AddRange(new[] { 5.0, 10.0 });
            cfg.circleLimit.list_MaxVel.AddRange(new[] { 80.0, 150.0 });
            cfg.arcLimit.list_Radius.Add(2);
            cfg.arcLimit.list_MaxVel.Add(40);

            var ini = WriteCncIni();

            Assert.Equal("12.5", ini["TRAJ"]["FIR_VEL"]);
            Assert.Equal("4", ini["TRAJ"]["FILTER_LEVEL"]);
            Assert.Equal("True", ini["TRAJ"]["SLAVE_Y1_ENCODE_DIR_NEGATION"]);
            Assert.Equal("1", ini["SMALL_CIRCLE_LIMIT"]["ENABLE"]);
            Assert.Equal("2", ini["SMALL_CIRCLE_LIMIT"]["COUNT"]);
            Assert.Equal("10", ini["SMALL_CIRCLE_LIMIT"]["RADIUS_1"]);
            Assert.Equal("150", ini["SMALL_CIRCLE_LIMIT"]["MAX_VELOCITY_1"]);
            Assert.Equal("0", ini["SMALL_ARC_LIMIT"]["ENABLE"]);
            Assert.Equal("1", ini["SMALL_ARC_LIMIT"]["COUNT"]);
            Assert.Equal("40", ini["SMALL_ARC_LIMIT"]["MAX_VELOCITY_0"]);
        }

        /// <summary>
        /// PLC_AXES is 3 with the gantry axis open and 2 without it; this key is not one of those
        /// DownParamer_Common writes.
        /// </summary>
        [Theory]
        [InlineData(1, "3")]
        [InlineData(0, "2")]
        public void Write2Ini_PlcAxesFollowGantry(int nGantryAxisOpen, string plcAxes)
        {
            XYZABConfig.xyzabConfigPara.commonParamter.nGantryAxisOpen = nGantryAxisOpen;

            Assert.Equal(plcAxes, WriteCncIni()["TRAJ"]["PLC_AXES"]);
        }

        /// <summary>
        /// X and Y are compared separately for each limit: acceleration max(8000, 12000) = 12000
        /// comes from Y, velocity max(1500, 900) = 1500 comes from X.
        /// </summary>
        [Fact]
        public void Write2Ini_TrajLimitsTakeTheLargerOfXAndY()
        {
            XYZABConfig cfg = XYZABConfig.xyzabConfigPara;
            cfg.axisX.sCNCAxisMaxAcc = 8000;
            cfg.axisY.sCNCAxisMaxAcc = 12000;
            cfg.axisX.sCNCAxisMaxVel = 1500;
            cfg.axisY.sCNCAxisMaxVel = 900;

            var traj = WriteCncIni()["TRAJ"];

            Assert.Equal("12000", traj["MAX_ACCELERATION"]);
            Assert.Equal("1500", traj["MAX_LINEAR_VELOCITY"]);
        }

        /// <summary>
        /// In absolute home mode (nAxisHomeMode 1), HOME_OFFSET is AbsHomePosOffset 12.5 and HOME
        /// is 0, even though a back distance of 7 and a coordinate of 3 are set.
        /// </summary>
        [Fact]
        public void WriteCNCIniFile_AbsoluteHomeModeWritesAbsHomePosOffset()
        {
            var axis = new CNCAxisParamter("X", 0) { nAxisHomeMode = 1, AbsHomePosOffset = 12.5, sCNCAxisBackDistance = 7, rollbackedCoordinateShow = 3 };

            var section = WriteAxis(axis);

            Assert.Equal("12.5", section["HOME_OFFSET"]);
            Assert.Equal("0", section["HOME"]);
        }

        /// <summary>
        /// In incremental home mode (0), with back distance 5 and rollbackedCoordinateShow 2, the
        /// section gets HOME_OFFSET 7 and HOME 2.
        /// </summary>
        [Fact]
        public void WriteCNCIniFile_IncrementalHomeModeUsesBackDistance()
        {
            var axis = new CNCAxisParamter("Y", 1) { nAxisHomeMode = 0, nCNCAxisHomeSignal = 1, nCNCAxisHomeDirection = 0, sCNCAxisBackDistance = 5, rollbackedCoordinateShow = 2 };

            var section = WriteAxis(axis);

            Assert.Equal("7", section["HOME_OFFSET"]);
            Assert.Equal("2", section["HOME"]);
        }

        /// <summary>
        /// Limit logic 2 means positive closed and negative open, so homing on the positive limit
        /// triggers on 1 and homing on the negative limit on 0. Homing on the zero signal takes
        /// nCNCAxisZeroSignalLogic 1 instead. Only limit homing sets HOME_IGNORE_LIMITS to YES.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 2, "0", "1", "NO")]  //零点回原: 零点信号逻辑
        [InlineData(1, 0, 2, "1", "1", "YES")] //正向限位回原: 正限位逻辑
        [InlineData(1, 1, 2, "2", "0", "YES")] //负向限位回原: 负限位逻辑
        public void WriteCNCIniFile_HomeSignalByTypeAndDirection(int homeSignal, int direction, int limitLogic, string signal, string trigger, string ignoreLimits)
        {
            var axis = new CNCAxisParamter("X", 0) { nCNCAxisHomeSignal = homeSignal, nCNCAxisHomeDirection = direction, nCNCAxisLimitSignalLogic = limitLogic, nCNCAxisZeroSignalLogic = 1 };

            var section = WriteAxis(axis);

            Assert.Equal(signal, section["HOME_SIGNAL"]);
            Assert.Equal(trigger, section["HOME_HIGH_LEVEL_TRIGGER"]);
            Assert.Equal(ignoreLimits, section["HOME_IGNORE_LIMITS"]);
        }

        /// <summary>
        /// In every row HomeOffset echoes the last argument 2 and HomedPostion is 2 minus
        /// backDistance, whatever the home type and direction: 2-5=-3, 2-(-5)=7, 2-0=2.
        /// </summary>
        [Theory]
        [InlineData(1, 1, 5, -3)]
        [InlineData(1, 0, -5, 7)]
        [InlineData(0, 1, 5, -3)]
        [InlineData(0, 1, -5, 7)]
        [InlineData(0, 1, 0, 2)]
        public void BackDistanceCal_Calc(int homeType, int direction, double backDistance, double homedPostion)
        {
            BackDistancCalResult result = new BackDistanceCal().Calc(homeType, direction, backDistance, 2);

            Assert.Equal(homedPostion, result.HomedPostion);
            Assert.Equal(2, result.HomeOffset);
        }

        /// <summary>
        /// AfterbackSetPostion echoes the last argument 3; with homeType 1 the back distance is
        /// negated (5 to -5, -5 to 5), with homeType 0 and direction 1 it passes unchanged (-4).
        /// </summary>
        [Theory]
        [InlineData(1, 1, 5, -5)]
        [InlineData(1, 0, -5, 5)]
        [InlineData(0, 1, -4, -4)]
        public void BackDistanceCal_CalcNcAxis(int homeType, int direction, double backDistance, double homeBackDistance)
        {
            NCBackDistancCalResult result = new BackDistanceCal().CalcNcAxis(homeType, direction, backDistance, 3);

            Assert.Equal(homeBackDistance, result.HomeBackDistance);
            Assert.Equal(3, result.AfterbackSetPostion);
        }

        /// <summary>
        /// Both paths must agree: GetLimitLogic splits the four-valued setting into a positive
        /// (true) and a negative (false) logic of 0 or 1, and CopyCncAxisToNcAxis must put the same
        /// pair into the NC axis.
        /// </summary>
        [Theory]
        [InlineData(LimitSignalLogic.BothNormalOpen, 0, 0)]
        [InlineData(LimitSignalLogic.BothNormalClose, 1, 1)]
        [InlineData(LimitSignalLogic.PositiveCloseNegativeOpen, 1, 0)]
        [InlineData(LimitSignalLogic.PositiveOpenNegativeClose, 0, 1)]
        public void LimitLogic_GetLimitLogicAndCopyCncAxisToNcAxis(LimitSignalLogic logic, int posLogic, int negLogic)
        {
            var cnc = new CNCAxisParamter { nCNCAxisLimitSignalLogic = (int)logic };
            var nc = new StandardNCAxisCtrlPara();

            Write_Other.CopyCncAxisToNcAxis(ref cnc, ref nc, "X", 0);

            Assert.Equal(posLogic, DownParameter_CNC.GetLimitLogic((int)logic, true));
            Assert.Equal(negLogic, DownParameter_CNC.GetLimitLogic((int)logic, false));
            Assert.Equal(posLogic, nc.nAxisLimitsignallogic);
            Assert.Equal(negLogic, nc.nNegLimitsignallogic);
        }

        /// <summary>
        /// The home mode decides where the homed position 8 goes: mode 0 puts it in
        /// AfterbackSetPostion, mode 1 in sAxisZeroError. The jerk 50000 matches auto acceleration
        /// 5000 divided by the 100 up time taken as milliseconds (5000 / 0.1). Home direction
        /// Postive (0) on the CNC side is expected as 1 on the NC side.
        /// </summary>
        [Theory]
        [InlineData(0, 8, 0)] //闭环: 回零后位置
        [InlineData(1, 0, 8)] //绝对: 机械原点偏差
        public void CopyCncAxisToNcAxis_HomeModeAndJerk(int homeMode, double afterbackSetPostion, double zeroError)
        {
            var cnc = new CNCAxisParamter { nAxisHomeMode = homeMode, sCNCAxisHomedPostion = 8, sCNCAxisAutoAcc = 5000, sCNCAxisAccUpTime = 100, nCNCAxisHomeSignal = 1, nCNCAxisHomeDirection = (int)HomeDirection.Postive };
            var nc = new StandardNCAxisCtrlPara();

            Write_Other.CopyCncAxisToNcAxis(ref cnc, ref nc, "Y", 2);

            Assert.Equal(afterbackSetPostion, nc.AfterbackSetPostion);
            Assert.Equal(zeroError, nc.sAxisZeroError);
            Assert.Equal(50000, nc.sAxisJerk);
            Assert.Equal(1, nc.nAxisZHomeSignalType);
            Assert.Equal(1, nc.nAxisHomeDirection);
        }
    }
}
