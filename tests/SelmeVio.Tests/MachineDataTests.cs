/*
 * Tests for several saved machine data objects: remote jog buttons, fly-cut tolerances and pulse
 * conversion, dedusting zone lines, dual pallet motor values, break job info, copying default
 * parameter files, EDS3000 logic axes and mark positions. Most write through a class's static
 * instance, reload, and check that the values survive the XML round trip. The damaged-file checks
 * expect default values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EMLoggerOp;
using SelmeVio.EDS2000;
using SelmeVio.PalletDoubleMotor;
using SelmeVio.WriteIni;
using Xunit;

namespace SelmeVio.Tests
{
    public class MachineDataTests : StartupFolderTest
    {
        /// <summary>
        /// Each button is shown as axis name plus direction, separated by spaces, e.g. "X- X+ Y+
        /// Y-".
        /// </summary>
        private static string Buttons(RemoteDynamicButtonList list) => string.Join(" ", list.remoteDynamicButtons.Select(b => b.AxisName + b.Direction));

        /// <summary>
        /// From X- X+ Y+ Y-, the left/right exchange swaps the first two, the up/down exchange
        /// swaps the last two, and ChangeAxisName swaps X and Y while keeping directions: X+ X- Y-
        /// Y+ becomes Y+ Y- X- X+. Renaming the copy back leaves the original unchanged, so the
        /// copy does not share button objects.
        /// </summary>
        [Fact]
        public void RemoteButtons_DefaultsExchangesCopyAndSave()
        {
            Reload(typeof(RemoteDynamicButtonListOP));
            RemoteDynamicButtonList list = RemoteDynamicButtonListOP.remoteDynamicButtonList;
            Assert.Equal("X- X+ Y+ Y-", Buttons(list));

            list.LeftRightExchange();
            Assert.Equal("X+ X- Y+ Y-", Buttons(list));
            list.UpDownExchange();
            Assert.Equal("X+ X- Y- Y+", Buttons(list));
            list.ChangeAxisName();
            Assert.Equal("Y+ Y- X- X+", Buttons(list));

            var copy = new RemoteDynamicButtonList(list);
            copy.ChangeAxisName();
            Assert.Equal("Y+ Y- X- X+", Buttons(list));
            Assert.Equal("X+ X- Y- Y+", Buttons(copy));

            RemoteDynamicButtonListOP.SaveFile();
            RemoteDynamicButtonListOP.ReadRemoteDynamicButtonListFile();
            Assert.Equal("Y+ Y- X- X+", Buttons(RemoteDynamicButtonListOP.remoteDynamicButtonList));
        }

        /// <summary>
        /// The values are checked after a reload, so clamping happens on save: the small tolerance
        /// 0.001 is raised to 0.005 and the big one 5 is lowered to 3.
        /// </summary>
        [Fact]
        public void FlyCut_SaveFileClampsTolerancesIntoLimits()
        {
            EDS2000HardwareFlyCut.eds2000FlyCutParamter = new EDS2000FlyCutParamter { nFlyToleranceSmall = 0.001, nFlyToleranceBig = 5 };

            EDS2000HardwareFlyCut.SaveFile();
            Reload(typeof(EDS2000HardwareFlyCut));

            Assert.Equal(0.005, EDS2000HardwareFlyCut.eds2000FlyCutParamter.nFlyToleranceSmall);
            Assert.Equal(3, EDS2000HardwareFlyCut.eds2000FlyCutParamter.nFlyToleranceBig);
        }

        /// <summary>
        /// The count uses X's pulses per circle (30000) and Y's thread pitch (10): 1 mm gives 2500,
        /// 1000 mm is capped at 65535 and 0 mm is raised to 1.
        /// </summary>
        [Theory]
        [InlineData(1, 2500)]
        [InlineData(1000, 65535)]
        [InlineData(0, 1)]
        public void FlyCut_MmToCountFromPulseAndPitch(double mm, int count)
        {
            XYZABConfig.xyzabConfigPara = new XYZABConfig();
            XYZABConfig.xyzabConfigPara.axisX.sCNCAxisPlusePerCircle = 30000;
            XYZABConfig.xyzabConfigPara.axisY.sCNCAxisThreadPitch = 10;

            Assert.Equal(count, EDS2000HardwareFlyCut.mmToCount(mm));
        }

        /// <summary>
        /// cols 4 puts X lines at 1/4, 2/4 and 3/4 with 0 after them, and rows 0 is raised to 1
        /// while the Y percents read 0.25, 0.5 and 0.75. A negative cols is raised to 1 and leaves
        /// every X percent at 0.
        /// </summary>
        [Fact]
        public void Dedust_InnerLinesSpreadEvenlyOnlyWhenFirstIsZero()
        {
            var para = new DedustingParamterV2 { cols = 4, rows = 0 };

            para.InitInnerLinesX(3000);
            para.InitInnerLinesY(1500);

            Assert.Equal(new[] { 0.25, 0.5, 0.75, 0 }, para.InnerLinesXPercent.Take(4));
            Assert.Equal(1, para.rows);
            Assert.Equal(new[] { 0.25, 0.5, 0.75 }, para.InnerLinesYPercent.Take(3));

            var one = new DedustingParamterV2 { cols = -2 };
            one.InitInnerLinesX(3000);
            Assert.Equal(1, one.cols);
            Assert.All(one.InnerLinesXPercent, v => Assert.Equal(0, v));
        }

        /// <summary>
        /// With cols 2 only the first two X values are copied and the third stays 0; with rows 1
        /// only 0.4 is taken, and the next Y value reads 0.5 rather than 0.8.
        /// </summary>
        [Fact]
        public void Dedust_CustomerIntervalsCopyColsAndRows()
        {
            var para = new DedustingParamterV2 { cols = 2, rows = 1 };

            para.SetCustomerIntervalX(new[] { 0.3, 0.6, 0.9 });
            para.SetCustomerIntervalY(new[] { 0.4, 0.8 });

            Assert.Equal(new[] { 0.3, 0.6, 0 }, para.InnerLinesXPercent.Take(3));
            Assert.Equal(new[] { 0.4, 0.5 }, para.InnerLinesYPercent.Take(2));
        }

        /// <summary>
        /// Each of the two dedusting parameter classes saves to and reloads from its own file, so
        /// one changed value per class is checked after the reload.
        /// </summary>
        [Fact]
        public void Dedust_BothParameterFilesSaveAndReadBack()
        {
            Reload(typeof(Dedusting));
            Reload(typeof(DedustParaV2));
            Dedusting.dedustingParamter.CustomerIntervalX[2] = 150;
            DedustParaV2.dedustingParamter.dOverLayX = 35;

            Dedusting.SaveFile();
            DedustParaV2.SaveFile();
            Reload(typeof(Dedusting));
            Reload(typeof(DedustParaV2));

            Assert.Equal(150, Dedusting.dedustingParamter.CustomerIntervalX[2]);
            Assert.Equal(35, DedustParaV2.dedustingParamter.dOverLayX);
        }

        /// <summary>
        /// GetDualPalletMotorData takes no argument and reads the static inst, which is why inst is
        /// set first. It returns 100 values, with booleans and selections as 1 or 0: the settings
        /// appear at indexes 3, 5, 14, 18, 25 and 41 as 1, 250, 0, 1, 0 and 7.
        /// </summary>
        [Fact]
        public void GetDualPalletMotorData_MapsSettingsToIndexes()
        {
            var data = new PalletDoubleMotorData { bHMIControlMunalMode = true, dBrakeDelay = 250, text_BackPalletInplaceDelayTightTime = 7 };
            data.highPallet.combo_WaitSlowSpeedSignalTimeoutOperator = 0;
            data.lowPallet.combo_WaitStopTimeoutOperator = 1;
            data.lowPallet.normalOpen_PalletPushOutInplaceSignal = 0;
            PalletDoubleMotorData.inst = data;

            double[] values = PalletDoubleMotorData.GetDualPalletMotorData();

            Assert.Equal(100, values.Length);
            Assert.Equal(1, values[3]);
            Assert.Equal(0, values[4]);
            Assert.Equal(250, values[5]);
            Assert.Equal(0, values[14]);
            Assert.Equal(1, values[18]);
            Assert.Equal(0, values[25]);
            Assert.Equal(7, values[41]);
        }

        [Fact]
        public void BreakInfos_SaveAndReadBack_DamagedGivesDefaults()
        {
            // Reads all three break info files; it is called once first so the static objects
            // exist before fields are set.
            Action readAll = () => { _93_BreakInfoParamter.ReadFile(); _94_DefultBreakInfoParamter.ReadFile(); _95_PowerOFFBreakInfoParamter.ReadFile(); };
            readAll();
            _93_BreakInfoParamter.BreakInfoParamter.XPos = 5;
            _94_DefultBreakInfoParamter.DefultBreakInfoParamter.NeedSave = true;
            _95_PowerOFFBreakInfoParamter.PowerOFFBBreakInfoParamter.PiercingCount = 3;

            _93_BreakInfoParamter.SaveFile();
            _94_DefultBreakInfoParamter.SaveFile();
            _95_PowerOFFBreakInfoParamter.SaveFile();
            readAll();

            Assert.Equal(5, _93_BreakInfoParamter.BreakInfoParamter.XPos);
            Assert.True(_94_DefultBreakInfoParamter.DefultBreakInfoParamter.NeedSave);
            Assert.Equal(3, _95_PowerOFFBreakInfoParamter.PowerOFFBBreakInfoParamter.PiercingCount);

            // The breakJobInfo.xml in each of the three folders is overwritten with unparseable
            // text, so the next read must fall back to default values (0 and false).
            foreach (string dir in new[] { "BreakTask", "DefultBreakTask", "PowerOFFBreakTask" })
                File.WriteAllText(Path.Combine(Startup, dir, "breakJobInfo.xml"), "<damaged");
            readAll();

            Assert.Equal(0, _93_BreakInfoParamter.BreakInfoParamter.XPos);
            Assert.False(_94_DefultBreakInfoParamter.DefultBreakInfoParamter.NeedSave);
            Assert.Equal(0, _95_PowerOFFBreakInfoParamter.PowerOFFBBreakInfoParamter.PiercingCount);
        }

        /// <summary>
        /// The pause job goes to breakJobInfoForRegister.xml only; breakJobInfo.xml in the same
        /// folder is not created.
        /// </summary>
        [Fact]
        public void SaveRegistPauseJob_WritesItsOwnFile()
        {
            _93_BreakInfoParamter.SaveRegistPauseJob(new BreakInfo { OutlineNumber = 9 });

            string path = Path.Combine(Startup, "BreakTask", "breakJobInfoForRegister.xml");
            Assert.Equal(9, EMXMLConfig.ReadXMLFile<BreakInfo>(path).OutlineNumber);
            Assert.False(File.Exists(Path.Combine(Startup, "BreakTask", "breakJobInfo.xml")));
        }

        /// <summary>
        /// Only files missing at the destination are copied: the edited a.of is kept, the deleted
        /// b.of is restored, and a new file in a subfolder is copied along with that subfolder.
        /// </summary>
        [Fact]
        public void CopyFolder2_CopiesOnlyMissingFiles()
        {
            string source = Path.Combine(Startup, "DeflutMachineConfigParamters");
            string dest = Path.Combine(Startup, "MachineConfigParamters");
            WriteFile(Path.Combine(source, "a.of"), "default a");
            WriteFile(Path.Combine(source, "b.of"), "default b");

            CopyDeflutParamters.CopyFolder2(source, dest);
            Assert.Equal("default b", File.ReadAllText(Path.Combine(dest, "b.of")));

            File.WriteAllText(Path.Combine(dest, "a.of"), "edited a");
            File.Delete(Path.Combine(dest, "b.of"));
            CopyDeflutParamters.CopyFolder2(source, dest);
            Assert.Equal("edited a", File.ReadAllText(Path.Combine(dest, "a.of")));
            Assert.Equal("default b", File.ReadAllText(Path.Combine(dest, "b.of")));

            // 子文件夹里缺少的文件也拷过去
            WriteFile(Path.Combine(source, "Sub", "c.of"), "default c");
            CopyDeflutParamters.CopyFolder2(source, dest);
            Assert.Equal("default c", File.ReadAllText(Path.Combine(dest, "Sub", "c.of")));
        }

        [Fact]
        public void EDS3000LogicList_SaveAndReadBack()
        {
            EDS3000InfoList.Instance = new EDS3000InfoList();
            EDS3000InfoList.Instance.EDS3000LogicList.Add(new LogicInfo { nEDS3000SlavesNumber = 2, nLogicAxis1 = 1, nLogicAxis3 = 1 });

            EDS3000InfoList.Write2Xml();
            // Nulling the instance before reading makes sure the checked list comes from the file;
            // ToBit 5 is axis 1 (1) plus axis 3 (4).
            EDS3000InfoList.Instance = null;
            EDS3000InfoList.ReadFromXml();

            LogicInfo info = Assert.Single(EDS3000InfoList.Instance.EDS3000LogicList);
            Assert.Equal(2, info.nEDS3000SlavesNumber);
            Assert.Equal(5, info.ToBit());
        }

        /// <summary>
        /// Axis n weighs 2 to the power n-1: all five give 1+2+4+8+16=31, axes 4 and 5 give
        /// 8+16=24, axis 2 alone gives 2.
        /// </summary>
        [Fact]
        public void LogicInfo_ToBitWeighsAxes()
        {
            Assert.Equal(31, new LogicInfo { nLogicAxis1 = 1, nLogicAxis2 = 1, nLogicAxis3 = 1, nLogicAxis4 = 1, nLogicAxis5 = 1 }.ToBit());
            Assert.Equal(24, new LogicInfo { nLogicAxis4 = 1, nLogicAxis5 = 1 }.ToBit());
            Assert.Equal(2, new LogicInfo { nLogicAxis2 = 1 }.ToBit());
        }

        [Fact]
        public void MarkPos_GivenPositionsReplaceFirstOnes()
        {
            Reload(typeof(MarkPosPara));

            MarkPosPara.Write2File(new List<double> { 1, 2 }, new List<double> { 3, 4 });
            // Inst is replaced with zeroed arrays before reading, so the 100 in the third slot
            // comes from the file, not from memory: only the given positions replace the first
            // entries.
            MarkPosPara.Inst = new MarkPosPara { XPos = new double[8], YPos = new double[8] };
            MarkPosPara.ReadMarkPosParFromXML();

            Assert.Equal(new double[] { 1, 2, 100 }, MarkPosPara.Inst.XPos.Take(3));
            Assert.Equal(new double[] { 3, 4, 100 }, MarkPosPara.Inst.YPos.Take(3));
        }
    }
}
