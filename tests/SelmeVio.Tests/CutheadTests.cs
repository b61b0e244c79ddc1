/*
 * Tests for the laser cutting head configuration. Covered are the
 * LaserCutheadConfig.LaserHeadDataList list and its file, the factory defaults from
 * LaserheadConfigDefault, and how PLCParameter derives focus and height sensor settings from brand
 * and model names. Copying a head entry and sending gas pressure settings to the PLC are tested
 * too. The selected head is chosen by the ModelName of the shared auxiliary parameter, which tests
 * set just before reading CurParaData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EMLoggerOp;
using EMUtils;
using Xunit;

namespace SelmeVio.Tests
{
    public class CutheadTests : StartupFolderTest
    {
        /// <summary>
        /// An expression-bodied property, so it is evaluated on each use and follows whatever
        /// object AuxiliaryConfig holds at that moment.
        /// </summary>
        private static PLCParameter Aux => AuxiliaryConfig.auxiliaryParaConfig.auxiliaryParameter;

        /// <summary>
        /// Name is the first space-separated word of the model name, e.g. "BS12KE 100:220" gives
        /// "BS12KE".
        /// </summary>
        private static CutheadConfigData Head(string modelName, string threshold)
        {
            return new CutheadConfigData { ModelName = modelName, Name = modelName.Split(' ')[0], TraThresholdValue = threshold };
        }

        /// <summary>
        /// CurParaData follows Aux.ModelName: the listed model gives its threshold 111, and an
        /// unknown model gives an entry whose ModelName is BT210/240.
        /// </summary>
        [Fact]
        public void CurParaData_GivesSelectedHeadAfterReload_AndBT210ForUnknown()
        {
            LaserCutheadConfig.LaserHeadDataList = new List<CutheadConfigData> { new CutheadConfigData(), Head("BS12KE 100:220", "111") };
            LaserCutheadConfig.Write2File();
            // The list is emptied before reading, so the values checked afterwards must have come
            // from the saved file.
            LaserCutheadConfig.LaserHeadDataList = new List<CutheadConfigData>();

            LaserCutheadConfig.ReadAllCutheadConfigFromXML();

            Aux.ModelName = "BS12KE 100:220";
            Assert.Equal("111", LaserCutheadConfig.CurParaData.TraThresholdValue);
            Aux.ModelName = "unknown";
            Assert.Equal("BT210/240", LaserCutheadConfig.CurParaData.ModelName);
        }

        [Fact]
        public void ReplaceDatabyDefault_RestoresFactoryValuesFromShippedFile()
        {
            // The file shipped in the build output is copied to LaserheadConfigDefault.ofFilePath,
            // so the default values used below are the shipped ones.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeflutMachineConfigParamters", "LaserheadConfig.of");
            WriteFile(LaserheadConfigDefault.ofFilePath, File.ReadAllText(shipped));
            LaserheadConfigDefault.ReadAllCutheadConfigFromXML();
            LaserCutheadConfig.LaserHeadDataList = new List<CutheadConfigData> { Head("BT210/240", "1"), Head("BM111", "2") };

            // Only the BT210/240 entry is replaced: its threshold becomes the shipped 30000 and
            // the list still holds two entries.
            LaserCutheadConfig.ReplaceDatabyDefault(LaserheadConfigDefault.GetDefaultData("BT210/240"));

            Aux.ModelName = "BT210/240";
            Assert.Equal("30000", LaserCutheadConfig.CurParaData.TraThresholdValue);
            Assert.Equal(2, LaserCutheadConfig.LaserHeadDataList.Count);
        }

        /// <summary>
        /// The replacement lands at the index of the entry with the same ModelName (1 here), and
        /// the list is also written to ofFilePath, where the order BM109, BM110, BM111 is kept.
        /// </summary>
        [Fact]
        public void ReplaceDatabyBak_KeepsPositionAndSaves()
        {
            LaserCutheadConfig.LaserHeadDataList = new List<CutheadConfigData> { Head("BM109", "1"), Head("BM110", "2"), Head("BM111", "3") };

            LaserCutheadConfig.ReplaceDatabyBak(Head("BM110", "222"));

            Assert.Equal("222", LaserCutheadConfig.LaserHeadDataList[1].TraThresholdValue);
            var saved = EMXMLConfig.ReadXMLFile<List<CutheadConfigData>>(LaserCutheadConfig.ofFilePath);
            Assert.Equal(new[] { "BM109", "BM110", "BM111" }, saved.ConvertAll(h => h.ModelName));
            Assert.Equal("222", saved[1].TraThresholdValue);
        }

        /// <summary>
        /// A listed model gives its focus type, 12 being FocusType.BSKE; an unlisted one gives 0
        /// (Manual), and CheckFocusControltype reports whether the model is listed.
        /// </summary>
        [Theory]
        [InlineData("BS12KE 100:220", 12, true)]
        [InlineData("XYZ", 0, false)]
        public void FocusControltype_ForListedAndUnlistedModel(string modelName, int type, bool listed)
        {
            Assert.Equal(type, LaserCutheadConfig.GetFocusControltype(modelName));
            Assert.Equal(listed, LaserCutheadConfig.CheckFocusControltype(modelName));
        }

        /// <summary>
        /// The height sensor type depends on brand and model together: the second brand's model
        /// with both focusing and height boxes gives 2 (HeightSensorType.Prester). Its focus-only
        /// model gives 1, like the first brand's model.
        /// </summary>
        [Theory]
        [InlineData("嘉强", "BS12K", 1)]
        [InlineData("普雷", "普雷Eco版仅调焦盒", 1)]
        [InlineData("普雷", "普雷全功能调焦盒+调高盒", 2)]
        public void PLCParameter_HeightSensorType(string brand, string modelName, int type)
        {
            var para = new PLCParameter { BrandName = brand, ModelName = modelName };

            Assert.Equal(type, para.nHeightSensorType);
        }

        /// <summary>
        /// In each row exactly one of the four focus flags is true, so the flags act as one choice
        /// per model.
        /// </summary>
        [Theory]
        [InlineData("BS12KE 100:220", true, false, false, false)]
        [InlineData("BM111", false, true, false, false)]
        [InlineData("BS12K", false, false, true, false)]
        [InlineData("普雷Eco版仅调焦盒", false, false, true, false)]
        [InlineData("BT210/240", false, false, false, true)]
        public void PLCParameter_FocusFlags(string modelName, bool bske, bool ncAxis, bool hardwareAnalog, bool manual)
        {
            var para = new PLCParameter { ModelName = modelName };

            Assert.Equal(bske, para.IsBSKEFocus);
            Assert.Equal(ncAxis, para.IsNCAxisFocus);
            Assert.Equal(hardwareAnalog, para.IsHardwareAnalogFocus);
            Assert.Equal(manual, para.IsManualFocus);
        }

        /// <summary>
        /// The copy must not share AxisPra with the source: setting the copy's speed to 1 leaves
        /// the source at 77, while both enum lists come across with their single element.
        /// </summary>
        [Fact]
        public void CopyANewDate_GivesEqualButSeparateObject()
        {
            var head = Head("BS12KE 100:220", "5");
            head.SupportedFocusTypes.Add(FocusType.BSKE);
            head.SupportedHeightSensorTypes.Add(HeightSensorType.Prester);
            head.AxisPra.sAxisVel = 77;

            var copy = head.CopyANewDate();
            copy.AxisPra.sAxisVel = 1;

            Assert.NotSame(head, copy);
            Assert.Equal("BS12KE 100:220", copy.ModelName);
            Assert.Equal(FocusType.BSKE, Assert.Single(copy.SupportedFocusTypes));
            Assert.Equal(HeightSensorType.Prester, Assert.Single(copy.SupportedHeightSensorTypes));
            Assert.Equal(77, head.AxisPra.sAxisVel);
        }

        /// <summary>
        /// EMPLCConStandIn keeps the last value written under each variable name, so every setting
        /// can be read back by name. The open timeout 3100.6 comes back as the int 3100, so it is
        /// truncated, not rounded. Both time settings are sent as int, the two offsets as double
        /// and the enable flag as bool.
        /// </summary>
        [Fact]
        public void SendDataToPLC_PutsGasPressureSettingsUnderTheirNames()
        {
            var head = new CutheadConfigData();
            head.bOpenGasPressureDetection.Value = true;
            head.dGasOpenAllowOffset.Value = 71;
            head.dGasCuttingAllowOffset.Value = 22;
            head.dGasOpenTimeOut.Value = 3100.6;
            head.dGasCuttingOffsetKeepTime.Value = 250;
            var plc = new EMPLCConStandIn();

            head.SendDataToPLC(plc);

            Assert.Equal(true, plc.ReadPLCValue("X_PLC_X2DVersion2_0_CONFIGURATION0__G_BBAROCEPTORENABLE"));
            Assert.Equal(71.0, plc.ReadPLCValue("X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_OPENGASDEVIATION"));
            Assert.Equal(22.0, plc.ReadPLCValue("X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_PROCESSALLOWABLEDEVIATION"));
            Assert.Equal(3100, plc.ReadPLCValue("X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_OPENGASTIME"));
            Assert.Equal(250, plc.ReadPLCValue("X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_DURATIONTIME"));
        }
    }
}
