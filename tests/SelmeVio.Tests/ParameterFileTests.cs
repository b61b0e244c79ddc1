/*
 * Round-trips each listed parameter class through its file. Files maps a case name to a ParamFile
 * that can set one value, save it, reload the class and read the value back. The two theories run
 * over every key through Names: one checks that a saved value survives a reload, and the other
 * checks the defaults for a missing file and the behaviour for a damaged one. Classes with a
 * public read function are reloaded by replacing their instance and calling that function; the
 * others are reloaded by re-running their static initializer. Three facts cover load rules of
 * single classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EMLoggerOp;
using SelmeVio.PalletDoubleMotor;
using SelmeVio.Simulation;
using SelmeVio.WriteIni;
using Xunit;

namespace SelmeVio.Tests
{
    public class ParameterFileTests : StartupFolderTest
    {
        /// <summary>
        /// 一个参数文件: 设一个值, 保存, 重新读入(有公开读函数的用它, 否则重跑静态构造), 读出那个值
        /// </summary>
        public class ParamFile
        {
            public string File;//完整路径, 或MachineConfigParamters下的文件名
            /// <summary>
            /// Value and Default are compared with Read() as boxed objects, so their literal types
            /// must match what Read returns. For example, 33.0 is needed for a double and 7 for an
            /// int, or Assert.Equal fails.
            /// </summary>
            public object Value;
            public object Default;
            public bool Throws;//文件损坏时抛异常
            /// <summary>
            /// Set changes only the value in memory, and Save writes it to the file.
            /// </summary>
            public Action Set;
            public Action Save;
            /// <summary>
            /// Both theories call Reload before asserting, so it must leave the class as a fresh
            /// start would, using the current file or no file.
            /// </summary>
            public Action Reload;
            public Func<object> Read;
        }

        /// <summary>
        /// File is placed under MachineConfigParamters. A rooted file, such as the CalPara path,
        /// replaces that prefix, because Path.Combine drops the earlier parts when a later one is
        /// rooted.
        /// </summary>
        private static ParamFile Case(string file, object value, object dflt, bool throws, Action set, Action save, Action reload, Func<object> read)
            => new ParamFile { File = Path.Combine(Startup, "MachineConfigParamters", file), Value = value, Default = dflt, Throws = throws, Set = set, Save = save, Reload = reload, Read = read };

        /// <summary>
        /// Where the state is not a single value, Read reduces it to one. CustomButtonConfig sums
        /// CmdID (one button with 405 gives 405, an empty list gives 0). XYZABConfig gives
        /// count:radius sum:max velocity sum, so one radius of 3 at 90 gives "1:3:90".
        /// CutLineTeachParamtersOp counts the points at (4,5).
        /// </summary>
        private static readonly Dictionary<string, ParamFile> Files = new Dictionary<string, ParamFile>
        {
            ["AuxiliaryConfig"] = Case("AuxiliaryConfigPara.of", 9.5, 8.0, true,
                () => AuxiliaryConfig.auxiliaryParaConfig.gasParamter.sManualOxygenPressure = 9.5, AuxiliaryConfig.Write2File,
                () => { AuxiliaryConfig.auxiliaryParaConfig = new AuxiliaryConfig(); AuxiliaryConfig.ReadAuxiliaryConfigFromXML(); },
                () => AuxiliaryConfig.auxiliaryParaConfig.gasParamter.sManualOxygenPressure),
            ["FollowParaConfig"] = Case("ZAxisFollowConfig.of", 33.0, 18.0, true,
                () => FollowParaConfig.follwAxisCtrlPara.AxisFollowVelocity = 33, FollowParaConfig.WriteZAxisParam2File,
                () => { FollowParaConfig.follwAxisCtrlPara = new FollwAxisCtrlPara(); FollowParaConfig.ReadZAxisConfigFromXML(); },
                () => FollowParaConfig.follwAxisCtrlPara.AxisFollowVelocity),
            ["HDInfoConfig"] = Case("HDInfoSendHmiPar.xml", 7, 0, false,
                () => HDInfoConfig.ParaDatas.nBSKEHardVer = 7, HDInfoConfig.Write2File,
                () => { HDInfoConfig.ParaDatas = new ConfigInfoSendHmiPara(); HDInfoConfig.ReadHDConfigFromXML(); },
                () => HDInfoConfig.ParaDatas.nBSKEHardVer),
            ["InputPanelSignalConfig"] = Case("InputSignalConfig.of", 0, 1, true,
                () => InputPanelSignalConfig.ParaDatas.nStartSignalLogic = 0, InputPanelSignalConfig.Write2File,
                () => { InputPanelSignalConfig.ParaDatas = new InputSignalConfigPara(); InputPanelSignalConfig.ReadInputSignalConfigFromXML(); },
                () => InputPanelSignalConfig.ParaDatas.nStartSignalLogic),
            ["LGRParaConfig"] = Case("LGRParas.xml", 1234.0, 3000.0, false,
                () => LGRParaConfig.ParaDatas.dGasWarnDelay = 1234, LGRParaConfig.Write2File,
                () => { LGRParaConfig.ParaDatas = new LGRConfigParas(); LGRParaConfig.ReadLGRConfigFromXML(); },
                () => LGRParaConfig.ParaDatas.dGasWarnDelay),
            ["PathManager"] = Case("PathManager.xml", "/opt/lasercnc.ini", "/home/cncuser/LaserCnc/config/Default/lasercnc.ini", false,
                () => PathManager.inst.strFtpParamterFile = "/opt/lasercnc.ini", PathManager.Write2File,
                () => { PathManager.inst = new PathManager(); PathManager.ReadPathConfigFormXML(); },
                () => PathManager.inst.strFtpParamterFile),
            ["PalletDoubleMotorData"] = Case("PalletDoubleMotorData.of", 450.0, 300.0, false,
                () => PalletDoubleMotorData.inst.dBrakeDelay = 450, PalletDoubleMotorData.Write2File,
                () => { PalletDoubleMotorData.inst = new PalletDoubleMotorData(); PalletDoubleMotorData.ReadPalletDoubleMotorDataFromXML(); },
                () => PalletDoubleMotorData.inst.dBrakeDelay),
            ["CustomButtonConfig"] = Case("UserCustomBtn.xml", 405, 0, true,
                () => CustomButtonConfig.BtnList = new List<CustomButton> { new CustomButton { CmdID = 405 } }, CustomButtonConfig.Write2File,
                () => { CustomButtonConfig.BtnList = new List<CustomButton>(); CustomButtonConfig.ReadCustomButtonConfigFromXML(); },
                () => CustomButtonConfig.BtnList.Sum(b => b.CmdID)),
            ["FireCutParasConfig"] = Case("FireCutParas.xml", 2.5, 0.0, false,
                () => FireCutParasConfig.ParaDatas.dFireCutParasArr[3] = 2.5, FireCutParasConfig.Write2File,
                () => { FireCutParasConfig.ParaDatas = new ConfigFireCutPara(); FireCutParasConfig.ReadHDConfigFromXML(); },
                () => FireCutParasConfig.ParaDatas.dFireCutParasArr[3]),
            ["_91_ConfigToolFile"] = Case("ConfigToolSaveFile.of", false, true, true,
                () => _91_ConfigToolFile.ConfigToolFile.CinfigToolSavaFlag = false, _91_ConfigToolFile.Write2File,
                () => { _91_ConfigToolFile.ConfigToolFile = new _91_ConfigToolFile(); _91_ConfigToolFile.ReadAuxiliaryConfigFromXML(); },
                () => _91_ConfigToolFile.ConfigToolFile.CinfigToolSavaFlag),
            ["_92_ConfigMacidFile"] = Case("ConfigMacidFile.of", "M-42", " ", true,
                () => _92_ConfigMacidFile.ConfigMacidFile.StrConfigMacid = "M-42", _92_ConfigMacidFile.Write2File,
                () => { _92_ConfigMacidFile.ConfigMacidFile = new _92_ConfigMacidFile(); _92_ConfigMacidFile.ReadAuxiliaryConfigFromXML(); },
                () => _92_ConfigMacidFile.ConfigMacidFile.StrConfigMacid),
            ["XYZABConfig"] = Case("CncConfig.of", "1:3:90", "0:0:0", true,
                () => { var c = XYZABConfig.xyzabConfigPara; c.arcLimit = new SmallCircleLimit(true) { list_Radius = { 3 }, list_MaxVel = { 90 } }; }, XYZABConfig.Write2File,
                () => { XYZABConfig.xyzabConfigPara = new XYZABConfig(); XYZABConfig.ReadCncConfigFromXML(); },
                () => { var a = XYZABConfig.xyzabConfigPara.arcLimit; return a.list_Radius.Count + ":" + a.list_Radius.Sum() + ":" + a.list_MaxVel.Sum(); }),
            ["ManagerNcAxisConfig"] = Case("NcConfig.of", 66.0, 30.0, true,
                () => ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[3].sAxisVel = 66, ManagerNcAxisConfig.Write2File,
                () => { ManagerNcAxisConfig.NcAxisConfigPara = new ManagerNcAxisConfig(); ManagerNcAxisConfig.ReadNcConfigFromXML(); },
                () => ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[3].sAxisVel),

            //只在首次使用时读文件的类
            ["BatchWorkParamtersOp"] = FirstUse<BatchWorkParamtersOp>("BatchWorkParamters.of", "D:\\a.brproj", new BatchWorkParamtersSt().strFilePath, false,
                () => BatchWorkParamtersOp.st.strFilePath = "D:\\a.brproj", BatchWorkParamtersOp.SaveFile, () => BatchWorkParamtersOp.st.strFilePath),
            ["CutLineTeachParamtersOp"] = FirstUse<CutLineTeachParamtersOp>("CutLineTeachParamters.of", 1, 0, false,
                () => CutLineTeachParamtersOp.cutLineTeachParamterSt.ptList.Add(new CutLinePoint(4, 5)), CutLineTeachParamtersOp.Write2File,
                () => CutLineTeachParamtersOp.cutLineTeachParamterSt.ptList.Count(p => p.dX == 4 && p.dY == 5)),
            ["OnekeyCutParamtersOp"] = FirstUse<OnekeyCutParamtersOp>("OneKeyCutParamtersSt.of", 12.0, 10.0, false,
                () => OnekeyCutParamtersOp.oneKeyCutParamtersSt.dSafeDistance = 12, OnekeyCutParamtersOp.Write2File, () => OnekeyCutParamtersOp.oneKeyCutParamtersSt.dSafeDistance),
            ["SpotTestParamtersOp"] = FirstUse<SpotTestParamtersOp>("SpotTestParamters.of", 1500, 1000, false,
                () => SpotTestParamtersOp.spotTestParamters.nPower = 1500, SpotTestParamtersOp.Write2File, () => SpotTestParamtersOp.spotTestParamters.nPower),
            ["SwitchBoardCycleTestParamterOp"] = FirstUse<SwitchBoardCycleTestParamterOp>("SwitchBoardCycleTestParamter.of", 20, 10, false,
                () => SwitchBoardCycleTestParamterOp.st.nSwitchBoardCyclePlanCount = 20, SwitchBoardCycleTestParamterOp.SaveFile, () => SwitchBoardCycleTestParamterOp.st.nSwitchBoardCyclePlanCount),
            ["RunFrameToMarkParamtersOp"] = FirstUse<RunFrameToMarkParamtersOp>("RunFrameTopMarkParamters.of", 9.0, 6.0, false,
                () => RunFrameToMarkParamtersOp.runFrameToMarkParamters.dCheckSpeed = 9, RunFrameToMarkParamtersOp.Write2File, () => RunFrameToMarkParamtersOp.runFrameToMarkParamters.dCheckSpeed),
            ["PlateSignalConfig"] = FirstUse<PlateSignalConfig>("PlateConfig.xml", 3.5, 0.0, false,
                () => PlateSignalConfig.plateConfigInst.PalletHeight.Value = 3.5, PlateSignalConfig.WriteConfigXML, () => PlateSignalConfig.plateConfigInst.PalletHeight.Value),
            ["OnlineCutParaSt"] = FirstUse<OnlineCutParaSt>("OnlineCutParaSt.onlineCutParaSt.xml", 120.0, 100.0, false,
                () => OnlineCutParaSt.onlineCutParaSt.sGearScale = 120, OnlineCutParaSt.Write2File, () => OnlineCutParaSt.onlineCutParaSt.sGearScale),
            ["CalPara"] = FirstUse<CalPara>(Path.Combine(Startup, "System", "CalPara.xml"), true, false, true,
                () => CalPara.instance.bCalSucessFlag = true, CalPara.Write2File, () => CalPara.instance.bCalSucessFlag),
            ["ControlPanelOp"] = FirstUse<ControlPanelOp>("ControlPanelParamter.xml", 2, 0, false,
                () => ControlPanelOp.controlPanelParamter.camerasNumTop = 2, ControlPanelOp.SaveFile, () => ControlPanelOp.controlPanelParamter.camerasNumTop),
            ["SimulationModeConfig"] = FirstUse<SimulationModeConfig>("SimulationConfig.of", false, true, true,
                () => SimulationModeConfig.inst.bSimulationMode = false, SimulationModeConfig.WriteSimulationConfig2File, () => SimulationModeConfig.inst.bSimulationMode),
        };

        /// <summary>
        /// Reload here re-runs T's static initializer, which is where these classes read their
        /// file.
        /// </summary>
        private static ParamFile FirstUse<T>(string file, object value, object dflt, bool throws, Action set, Action save, Func<object> read)
            => Case(file, value, dflt, throws, set, save, () => Reload(typeof(T)), read);

        /// <summary>
        /// Gives one row per key, so each parameter file runs as a separate theory case.
        /// </summary>
        public static IEnumerable<object[]> Names => Files.Keys.Select(name => new object[] { name });

        [Theory]
        [MemberData(nameof(Names))]
        public void SavedValueIsReadBackAfterReload(string name)
        {
            ParamFile f = Files[name];
            // The first reload replaces any state left by an earlier test with what the empty
            // folder yields, before the value is set.
            f.Reload();
            f.Set();

            f.Save();
            // Reloading after Save throws away the value in memory, so the assertion passes only
            // if Save wrote the value and the reload read it back.
            f.Reload();

            Assert.Equal(f.Value, f.Read());
        }

        [Theory]
        [MemberData(nameof(Names))]
        public void MissingFileGivesDefaults_DamagedFileGivesDefaultsOrThrows(string name)
        {
            ParamFile f = Files[name];
            // The base constructor deleted the folder, so this first reload finds no file and must
            // produce Default.
            f.Reload();
            Assert.Equal(f.Default, f.Read());

            // "<damaged" is not valid XML.
            WriteFile(f.File, "<damaged");
            if (f.Throws)
            {
                // ThrowsAny also accepts derived exceptions. This matters because a static
                // initializer run through Reload reports its failure wrapped in a
                // TargetInvocationException.
                Assert.ThrowsAny<Exception>(f.Reload);
            }
            else
            {
                // The log file is not in the deleted folders and may already have lines, so it is
                // counted before and after the reload.
                int lines = LogLines();
                f.Reload();
                Assert.Equal(f.Default, f.Read());
                Assert.True(LogLines() > lines);//读取出错写入日志
            }
        }

        [Fact]
        public void RunFrameToMark_AlwaysLoadsWithTopMarkClosed()
        {
            RunFrameToMarkParamtersOp.runFrameToMarkParamters.bOpenTopMark = true;
            // The file is saved with the top mark open, and its content is then checked to hold
            // true. This shows that the false seen after the reload comes from loading, not from
            // saving.
            RunFrameToMarkParamtersOp.Write2File();

            Reload(typeof(RunFrameToMarkParamtersOp));

            Assert.Contains("<bOpenTopMark>true</bOpenTopMark>", File.ReadAllText(Config("RunFrameTopMarkParamters.of")));
            Assert.False(RunFrameToMarkParamtersOp.runFrameToMarkParamters.bOpenTopMark);
        }

        [Fact]
        public void SimulationModeConfig_WritesDefaultFileWhenNoneExists()
        {
            // With no file present, the static initializer is expected to create one. Reading that
            // file directly shows it holds bSimulationMode true, the default listed in Files.
            Reload(typeof(SimulationModeConfig));

            Assert.True(EMXMLConfig.ReadXMLFile<SimulationModeConfig>(Config("SimulationConfig.of")).bSimulationMode);
        }

        [Fact]
        public void ConfigMacidFile_ReadsAnotherInstallationsFile()
        {
            string other = Path.Combine(Startup, "DeflutMachineConfigParamters");
            // Given a root folder, the read looks in the MachineConfigParamters folder under it.
            // It returns true and loads the value when the file exists there, and it returns false
            // for System, where there is none.
            EMXMLConfig.WriteXMLFile(other + "\\MachineConfigParamters\\ConfigMacidFile.of", new _92_ConfigMacidFile { StrConfigMacid = "OTHER" });

            Assert.True(_92_ConfigMacidFile.ReadAuxiliaryConfigFromXML(other));
            Assert.Equal("OTHER", _92_ConfigMacidFile.ConfigMacidFile.StrConfigMacid);
            Assert.False(_92_ConfigMacidFile.ReadAuxiliaryConfigFromXML(Path.Combine(Startup, "System")));
        }
    }
}
