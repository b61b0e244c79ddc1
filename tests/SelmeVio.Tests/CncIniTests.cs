using SelmeVio.WriteIni;
using Xunit;

namespace SelmeVio.Tests
{
    public class CncIniTests : StartupFolderTest
    {
        [Fact]
        public void Write2Ini_WritesCommonParamterAndCircleArcLimits()
        {
            Reload(typeof(XYZABConfig));
            XYZABConfig cfg = XYZABConfig.xyzabConfigPara;
            cfg.commonParamter.dFIR_VEL = 12.5;
            cfg.commonParamter.nFilterLevel = 4;
            cfg.commonParamter.bSlaveY1EncodeDirNegation = true;
            cfg.circleLimit.bEnable = true;
            cfg.circleLimit.list_Radius.AddRange(new[] { 5.0, 10.0 });
            cfg.circleLimit.list_MaxVel.AddRange(new[] { 80.0, 150.0 });
            cfg.arcLimit.list_Radius.Add(2);
            cfg.arcLimit.list_MaxVel.Add(40);

            XYZABConfig.Write2File();
            XYZABConfig.Write2Ini();

            var ini = ReadIni(XYZABConfig.strCncConfigIniPath);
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
    }
}
