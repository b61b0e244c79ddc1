/*
 * Tests for turning IOVar.xml into one BaseData per board through HDMonitor, for collecting DO PLC
 * variable indexes into UserParamtersOp, and for custom alarms saved to and read from
 * LinuxWarningUser.xml. WriteIOVar writes a fixed two-board file that several tests reload. The
 * damaged-file tests expect empty results rather than an exception.
 */
using System.Collections.Generic;
using System.IO;
using EMLoggerOp;
using Xunit;

namespace SelmeVio.Tests
{
    public class IoAndAlarmTests : StartupFolderTest
    {
        /// <summary>
        /// plcPinName is the enum name, e.g. "AxisAux", which the sorting test later finds as
        /// strGlobPin.
        /// </summary>
        private static MonitorPlcVar Var(LinkIOTypeEmParaDLL type, string plcVarIndex = null)
            => new MonitorPlcVar { IOType = type, plcPinName = type.ToString(), PLCVarIndex = plcVarIndex };

        private static void WriteIOVar()
        {
            // The first board has a point of each kind, two DOs (index "12" and an empty index), a
            // main and an auxiliary axis, and a DIn_PLC point; the second board only has a DO with
            // index "99".
            var boards = new List<HDMonitor>
            {
                new HDMonitor { HDType = HardBoardType.EDS2010, listHDChildren = {
                    Var(LinkIOTypeEmParaDLL.DIn_HD), Var(LinkIOTypeEmParaDLL.DOut_HD, "12"), Var(LinkIOTypeEmParaDLL.DOut_HD, ""),
                    Var(LinkIOTypeEmParaDLL.AIn_HD), Var(LinkIOTypeEmParaDLL.AOut_HD), Var(LinkIOTypeEmParaDLL.PWMDuty_HD),
                    Var(LinkIOTypeEmParaDLL.PWMFreq_HD), Var(LinkIOTypeEmParaDLL.AxisMain), Var(LinkIOTypeEmParaDLL.AxisAux),
                    Var(LinkIOTypeEmParaDLL.DIn_PLC) } },
                new HDMonitor { HDType = HardBoardType.EIM1016, bEds300ModuleName = true, listHDChildren = { Var(LinkIOTypeEmParaDLL.DOut_HD, "99") } },
            };
            EMXMLConfig.WriteXMLFile(Config("IOVar.xml"), boards);
        }

        /// <summary>
        /// The counts for DI, DO, AI, AO, PwmDuty, PwmFreq and AXIS are 1,2,1,1,1,1,2: both DOs
        /// land in DO and both axis kinds in AXIS, while the DIn_PLC point is counted in none of
        /// the lists.
        /// </summary>
        [Fact]
        public void HDMonitor_BuildsOneBaseDataPerBoardWithIOSorted()
        {
            WriteIOVar();

            Reload(typeof(HDMonitor));

            List<BaseData> all = HDMonitor.allHardBaseData;
            Assert.Equal(2, all.Count);
            BaseData eds = all[0];
            Assert.Equal(HardBoardType.EDS2010, eds.hardBoardType);
            Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 2 }, new[] { eds.DI.Count, eds.DO.Count, eds.AI.Count, eds.AO.Count, eds.PwmDuty.Count, eds.PwmFreq.Count, eds.AXIS.Count });
            Assert.Equal("12", eds.DO[0].PLCVarIndex);
            Assert.Equal("AxisAux", eds.AXIS[1].strGlobPin);
            Assert.True(all[1].bEds300ModuleName);
            Assert.Single(all[1].DO);
        }

        /// <summary>
        /// Unparseable XML must leave allHardBaseData empty instead of failing the reload.
        /// </summary>
        [Fact]
        public void HDMonitor_DamagedFileGivesNoBoards()
        {
            WriteFile(Config("IOVar.xml"), "<damaged");

            Reload(typeof(HDMonitor));

            Assert.Empty(HDMonitor.allHardBaseData);
        }

        [Fact]
        public void ReadMonitorFilePLCVarIndex_StoresDOIndexesOfEDSBoardsOnly()
        {
            // Every slot is set to -1 and the counter reset, so the result shows which slots were
            // written.
            WriteIOVar();
            double[] index = UserParamtersOp.GlobalUserParamterOp.PLCVarIndex;
            for (int i = 0; i < index.Length; i++)
                index[i] = -1;
            HDMonitor.nPLCVarIndex = 0;

            HDMonitor.ReadMonitorFilePLCVarIndex();

            // Index "12" gives 12 and the empty index gives 0, while slot 2 stays -1, so the
            // second board's "99" does not follow them.
            Assert.Equal(new double[] { 12, 0, -1 }, new[] { index[0], index[1], index[2] });
        }

        /// <summary>
        /// Alarm 1 blocks homing and alarm 2 blocks moving, so each dictionary holds one key. The
        /// saved XML uses AlarmSolutionFile and zh-CN/en-US element names, and the list is nulled
        /// before reading so the values must come from the file.
        /// </summary>
        [Fact]
        public void CustomAlarms_SortedIntoNotAllowDictionaries_AndSavedWithXmlNames()
        {
            CustomAlarmXmlOp.CustomAlarms = new CustomAlarmXml { List = {
                new CustomAlarmXmlObj { ID = 1, bAllowHome = false, strChinese = "急停" },
                new CustomAlarmXmlObj { ID = 2, bAllowMove = false, strEnglish = "Door open" },
                new CustomAlarmXmlObj { ID = 3 } } };
            CustomAlarmXmlOp.SaveFile();
            CustomAlarmXmlOp.CustomAlarms = null;

            CustomAlarmXmlOp.ReadCustomAlarmsFile();

            string xml = File.ReadAllText(Config("LinuxWarningUser.xml"));
            Assert.Contains("<AlarmSolutionFile", xml);
            Assert.Contains("<zh-CN>急停</zh-CN>", xml);
            Assert.Contains("<en-US>Door open</en-US>", xml);
            Assert.Equal(3, CustomAlarmXmlOp.CustomAlarms.List.Count);
            Assert.Equal("急停", CustomAlarmXmlOp.CustomAlarms.List[0].strChinese);
            Assert.Equal(new[] { 1 }, CustomAlarmXmlOp.DicCustomAlarmNotAllowHome.Keys);
            Assert.Equal(new[] { 2 }, CustomAlarmXmlOp.DicCustomAlarmNotAllowMove.Keys);

            // 文件改为允许回零和运动后重新读入, 不再阻止
            CustomAlarmXmlOp.CustomAlarms.List[0].bAllowHome = true;
            // Saving the changed flags and reading again through OnReadFile must leave both
            // dictionaries empty, so stale entries from the earlier read do not remain.
            CustomAlarmXmlOp.CustomAlarms.List[1].bAllowMove = true;
            CustomAlarmXmlOp.SaveFile();
            new CustomAlarmXmlOp().OnReadFile();
            Assert.Empty(CustomAlarmXmlOp.DicCustomAlarmNotAllowHome);
            Assert.Empty(CustomAlarmXmlOp.DicCustomAlarmNotAllowMove);
        }

        /// <summary>
        /// A damaged file gives an empty alarm list, and the read is expected to add at least one
        /// log line.
        /// </summary>
        [Fact]
        public void CustomAlarms_DamagedFileGivesEmptyList()
        {
            WriteFile(Config("LinuxWarningUser.xml"), "<damaged");
            int lines = LogLines();

            CustomAlarmXmlOp.ReadCustomAlarmsFile();

            Assert.Empty(CustomAlarmXmlOp.CustomAlarms.List);
            Assert.True(LogLines() > lines);
        }
    }
}
