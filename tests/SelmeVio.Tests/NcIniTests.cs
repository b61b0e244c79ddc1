/*
 * Tests the NC axis ini that ManagerNcAxisConfig produces. Each test resets that class, changes a
 * few static parameters, writes the parameter file and then the ini, and reads single keys back
 * from the ini. The expectations place the Z axis in section AXIS_0 and the F axis in AXIS_1.
 */
using System.IO;
using IniParser.Model;
using Xunit;

namespace SelmeVio.Tests
{
    public class NcIniTests : StartupFolderTest
    {
        public NcIniTests()
        {
            // Re-runs the static initializer so that parameters changed by an earlier test do not
            // carry over.
            Reload(typeof(ManagerNcAxisConfig));
        }

        private static IniData WriteNcIni()
        {
            ManagerNcAxisConfig.Write2File();
            ManagerNcAxisConfig.Write2Ini();
            return ReadIni(ManagerNcAxisConfig.strNcConfigIniPath);
        }

        [Fact]
        public void Write2Ini_SwapsSoftLimitsWhenPositiveIsBelowNegative()
        {
            // The positive limit (-5) is below the negative one (5), so the ini is expected to
            // hold them swapped as 5 and -5. AXIS_0, which is not changed, keeps 10 and -10.
            ManagerNcAxisConfig.NcAxisConfigPara.axisF.sAxisPosSoftLimit = -5;
            ManagerNcAxisConfig.NcAxisConfigPara.axisF.sAxisNegSoftLimit = 5;

            var ini = WriteNcIni();

            Assert.Equal("5", ini["AXIS_1"]["DD_POS_SOFT_LIMIT"]);
            Assert.Equal("-5", ini["AXIS_1"]["DD_NEG_SOFT_LIMIT"]);
            Assert.Equal("10", ini["AXIS_0"]["DD_POS_SOFT_LIMIT"]);
            Assert.Equal("-10", ini["AXIS_0"]["DD_NEG_SOFT_LIMIT"]);
        }

        [Fact]
        public void Write2Ini_ZFollowDecelerationIsZDeceleration()
        {
            // Acceleration and deceleration get different values, so the check can tell that
            // DD_FOLLOW_DCC takes the Z deceleration.
            ManagerNcAxisConfig.NcAxisConfigPara.axisZ.sAxisAcc = 3000;
            ManagerNcAxisConfig.NcAxisConfigPara.axisZ.sAxisDece = 1500;

            var ini = WriteNcIni();

            Assert.Equal("3000", ini["AXIS_0"]["DD_FOLLOW_ACC"]);
            Assert.Equal("1500", ini["AXIS_0"]["DD_FOLLOW_DCC"]);
        }

        [Theory]
        [InlineData("普雷", 2, "0")] //循迹
        [InlineData("嘉强", 2, "1")]
        [InlineData("嘉强", 1, "0")]
        public void Write2Ini_HeightTypeBySensorAndCalibration(string brand, int calibrationTypeNC, string heightType)
        {
            // The height type depends on both the brand and CalibrationTypeNC. With calibration
            // type 2 the two brands give different results, and the second brand gives 1 only with
            // type 2.
            AuxiliaryConfig.auxiliaryParaConfig.auxiliaryParameter.BrandName = brand;
            FollowParaConfig.follwAxisCtrlPara.CalibrationTypeNC = calibrationTypeNC;

            Assert.Equal(heightType, WriteNcIni()["AXIS_0"]["BD_HEIGHT_TYPE"]);
        }

        [Theory]
        [InlineData(0, "扩展轴1", "扩展轴4")]
        [InlineData(1, "Segment_C", "Segment_C1")]
        public void Write2Ini_CustomerMachineTypeWritesSegmentAxes(int machineType, string axis2, string axis5)
        {
            UserParamtersOp.GlobalUserParamterOp.nCustomerMachineType = machineType;
            try
            {
                var ini = WriteNcIni();

                Assert.Equal(axis2, ini["AXIS_2"]["AxisName"]);
                Assert.Equal(axis5, ini["AXIS_5"]["AxisName"]);
            }
            finally
            {
                // The constructor does not reload the class that holds this field, so the field is
                // set back to 0 even if an assertion fails.
                UserParamtersOp.GlobalUserParamterOp.nCustomerMachineType = 0;
            }
        }

        [Fact]
        public void Write2Ini_MergesStaticConfigPara()
        {
            // Both the STATIC section and the AXIS_0 key from System/StaticConfigPara.of are
            // expected in the written ini exactly as given.
            WriteFile(Path.Combine(Startup, "System", "StaticConfigPara.of"), "[STATIC]\nEMBED_PARA = 7\n[AXIS_0]\nDD_AXIS_VEL = 3000\n");

            var ini = WriteNcIni();

            Assert.Equal("7", ini["STATIC"]["EMBED_PARA"]);
            Assert.Equal("3000", ini["AXIS_0"]["DD_AXIS_VEL"]);
        }
    }
}
