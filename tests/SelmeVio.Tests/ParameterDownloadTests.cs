/*
 * Tests CParamtersOp.WriteParaByDLL on a machine that has no saved parameters. It is expected to
 * write the CNC and NC ini files locally and put them on the controller, followed by the X and Y
 * compensation files, and to stop at the first file it cannot put. Each uploaded copy is found by
 * mapping its Linux path under ControllerDir, and FileUpDownLoadOp.Instance.PutFiles counts the
 * puts.
 */
using System.IO;
using EMUtils._02_FileOp.Ext;
using SelmeVio.WriteIni;
using Xunit;

namespace SelmeVio.Tests
{
    public class ParameterDownloadTests : StartupFolderTest
    {
        public ParameterDownloadTests()
        {
            //没有保存过参数的新机器
            Reload(typeof(XYZABConfig));
            Reload(typeof(ManagerNcAxisConfig));
            Reload(typeof(PathManager));
            // PutFiles belongs to a shared instance, so it is cleared to count only the puts made
            // by this test.
            FileUpDownLoadOp.Instance.PutFiles.Clear();
        }

        /// <summary>
        /// The leading slash is trimmed because Path.Combine returns a rooted second argument
        /// unchanged. For example, "/opt/a.ini" becomes ControllerDir\opt\a.ini.
        /// </summary>
        private static string OnController(string linuxPath) => Path.Combine(ControllerDir, linuxPath.TrimStart('/'));

        [Fact]
        public void WriteParaByDLL_FromFreshState_WritesBothIniFilesAndPutsThemOnController()
        {
            XYZABConfig.xyzabConfigPara.axisX.sCNCAxisMaxVel = 1234;
            ManagerNcAxisConfig.NcAxisConfigPara.axisZ.sAxisVel = 56;
            FollowParaConfig.follwAxisCtrlPara.AxisFollowVelocity = 21;
            WriteFile(Config("XCompenFile.ini"), "x");
            WriteFile(Config("YCompenFile.ini"), "y");

            CParamtersOp.WriteParaByDLL();

            Assert.Equal("1234", ReadIni(XYZABConfig.strCncConfigIniPath)["AXIS_0"]["MAX_VELOCITY"]);
            var nc = ReadIni(ManagerNcAxisConfig.strNcConfigIniPath);
            Assert.Equal("56", nc["AXIS_0"]["DD_AXIS_DEFAULT_VEL"]);
            Assert.Equal("21", nc["AXIS_0"]["DD_FOLLOW_VEL"]);
            Assert.Equal("扩展轴10", nc["AXIS_11"]["AxisName"]);
            Assert.True(File.Exists(ManagerNcAxisConfig.strNcConfigPath));

            PathManager path = PathManager.inst;
            Assert.Equal(File.ReadAllText(XYZABConfig.strCncConfigIniPath), File.ReadAllText(OnController(path.strFtpParamterFile)));
            Assert.Equal(File.ReadAllText(ManagerNcAxisConfig.strNcConfigIniPath), File.ReadAllText(OnController(path.strFtpNCParamterFile)));
            Assert.Equal("x", File.ReadAllText(OnController(path.strXAxisCompenFile)));
            Assert.Equal("y", File.ReadAllText(OnController(path.strYAxisCompenFile)));
            Assert.Equal(4, FileUpDownLoadOp.Instance.PutFiles.Count);
        }

        [Fact]
        public void WriteParaByDLL_StopsAtFirstFileThatCannotBePut()
        {
            // Only the Y file exists, so the missing X file stops the upload after the two ini
            // files. Y is never put even though it is on disk.
            WriteFile(Config("YCompenFile.ini"), "y");

            CParamtersOp.WriteParaByDLL();

            Assert.True(File.Exists(OnController(PathManager.inst.strFtpParamterFile)));
            Assert.True(File.Exists(OnController(PathManager.inst.strFtpNCParamterFile)));
            Assert.False(File.Exists(OnController(PathManager.inst.strYAxisCompenFile)));
            Assert.Equal(2, FileUpDownLoadOp.Instance.PutFiles.Count);
        }
    }
}
