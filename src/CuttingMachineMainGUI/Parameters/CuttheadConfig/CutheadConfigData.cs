/*
 * Describes one cutting head model as a set of serializable fields: its name strings, the sensor
 * types it supports, axis parameters, and many LaserheadParaItem values. Each item carries a value
 * together with Max, Min, IsAvailable and a description attribute. LaserCutheadConfig keeps a list
 * of these records and keys them by ModelName. SendDataToPLC pushes the gas-pressure safety
 * settings to named PLC variables. CopyANewDate makes a deep copy by serializing the object to XML
 * and reading it back.
 */
using System;
using System.Collections.Generic;

namespace SelmeVio
{
    using EMLoggerOp;
    using EMUtils;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// 单个激光头的配置信息
    /// </summary>
    /// 
    public class CutheadConfigData
    {
        /// <summary>
        /// These initializers are what a freshly constructed record holds. Any element missing from
        /// a record in the file keeps these values after deserialization.
        /// </summary>
        public string BrandName = "嘉强";
        public string Name = "BT240";                                          //激光头系列  
        /// <summary>
        /// ModelName is the key LaserCutheadConfig uses for its dictionary and its replace
        /// operations, so two records must not share it.
        /// </summary>
        public string ModelName = "BT210/240";                                //激光头型号
        public string strChinesName = "BT210/240";
        public string strEnglishName = "BT210/240 Cuthead";
        public string TraThresholdValue = "30000";                             //断丝比较阈值
        /// <summary>
        /// Both sensor lists start empty. Their contents come only from the configuration file.
        /// </summary>
        public List<FocusType> SupportedFocusTypes = new List<FocusType>();    //激光头对应的调焦传感器类型
        public List<HeightSensorType> SupportedHeightSensorTypes = new List<HeightSensorType>();  //激光头对应的调高传感器类型
        /// <summary>
        /// A nested object, so CopyANewDate copies it in depth along with the rest of the record.
        /// </summary>
        public StandardNCAxisCtrlPara AxisPra = new StandardNCAxisCtrlPara();//轴参数相关的参数合集（Z/焦/PIPC）
        //比率值(编码器脉冲值和脉冲值的比值)
        #region 部分轴相关参数
        //普通轴0.0002S
        public LaserheadParaItem<double> sAxisPluseLeiSai = new LaserheadParaItem<double>(4000);
        //Z轴脉冲当量--》脉冲次数
        public LaserheadParaItem<double> sAxisPluseNormal = new LaserheadParaItem<double>(10000);
        /// <summary>
        /// Each pulse item sets only Value; Max and Min stay 0 and IsAvailable stays false until
        /// the file supplies them.
        /// </summary>
        public LaserheadParaItem<double> sAxisPluseLeiSaiEtherCAT = new LaserheadParaItem<double>(10000);
        public LaserheadParaItem<double> sAxisPluseHCFCEtherCAT = new LaserheadParaItem<double>(131072);
        public LaserheadParaItem<double> sAxisPluseYASKAWAEtherCAT = new LaserheadParaItem<double>(1048576);
        public LaserheadParaItem<double> sAxisPluseMoonEtherCAT = new LaserheadParaItem<double>(4096);

        /// <summary>
        /// The status and temperature items below are short-valued, so values from the file must
        /// fit in a 16-bit signed range.
        /// </summary>
        public LaserheadParaItem<short> dStatus_Enable = new LaserheadParaItem<short>(1);             //状态字_激光头使能
        public LaserheadParaItem<short> dActual_Focus = new LaserheadParaItem<short>(10);               //调焦盒上报的实际焦距
        public LaserheadParaItem<short> dFocus_Motor_ErrorCode = new LaserheadParaItem<short>(1);      //调焦盒电机错误码
        public LaserheadParaItem<double> dZeroFocusOffsetDisplay = new  LaserheadParaItem<double>(1);        //零焦偏置展示
        public LaserheadParaItem<short> dTopProtectiveWindowTemperature = new LaserheadParaItem<short>(1);   //上保护窗口温度
        public LaserheadParaItem<short> dTopProtectWindowAlarmTemperature = new LaserheadParaItem<short>(1);     //上保护窗口警告温度-----和告警一个温度
        public LaserheadParaItem<short> dTopProtectWindowAlarmTemperatureSet = new LaserheadParaItem<short>(1);     //上保护窗口报警温度--60
        public LaserheadParaItem<short> dCavityTemperature = new LaserheadParaItem<short>(1);               //腔体温度
        public LaserheadParaItem<short> dCavityAlarmTemperatureCode = new LaserheadParaItem<short>(1);   //腔体告警温度
        public LaserheadParaItem<short> dCavityAlarmTemperatureSet = new LaserheadParaItem<short>(1);   //腔体报警温度----设置温度--50
        public LaserheadParaItem<short> dFocusLensTemperature = new LaserheadParaItem<short>(1);                //聚焦镜温度
        public LaserheadParaItem<short> dFocusLensAlarmTemperatureCode = new LaserheadParaItem<short>(1);       //聚焦镜报警温度码
        public LaserheadParaItem<short> dFocusLensAlarmTemperatureSet = new LaserheadParaItem<short>(1);       //聚焦镜报警温度---80
        public LaserheadParaItem<short> dBottomProtectiveWindowTemperature = new LaserheadParaItem<short>(1);       //下保护窗口温度
        public LaserheadParaItem<short> dBottomProtectiveWindowAlarmCode = new LaserheadParaItem<short>(1);       //下保护窗口警告温度
        public LaserheadParaItem<short> dBottomProtectWindowAlarmTempSet = new LaserheadParaItem<short>(1);     //下保护窗口报警温度
        public LaserheadParaItem<short> dCavityPressure = new LaserheadParaItem<short>(1);       //腔内压力
        public LaserheadParaItem<short> dCavityAlarmPressureCode = new LaserheadParaItem<short>(1);       //腔内压力警告码
        /// <summary>
        /// Declared as double rather than short so it can hold a fractional setting such as the 0.5
        /// default.
        /// </summary>
        public LaserheadParaItem<double> dCavityAlarmPressureSet = new LaserheadParaItem<double>(0.5);     //腔内压力报警

        public LaserheadParaItem<short> dCuttingGasPressure = new LaserheadParaItem<short>(1);       //切割气体压力
        public LaserheadParaItem<short> dGravityAngleX = new LaserheadParaItem<short>(1);       //重力感应角度X
        public LaserheadParaItem<short> dGravityAngleY = new LaserheadParaItem<short>(1);       //重力感应角度Y
        public LaserheadParaItem<short> dGravityAngleZ = new LaserheadParaItem<short>(1);       //重力感应角度Z
        public LaserheadParaItem<short> dStatusWIFI = new LaserheadParaItem<short>(1);       //WIFI连接状态           
        public LaserheadParaItem<short> dBottomProtectiveWindowInPosition = new LaserheadParaItem<short>(1);       //下保护窗口是否就位

        public LaserheadParaItem<int> dSerialNumber1SetDisplay = new LaserheadParaItem<int>(1);    //生产序列号1
        public LaserheadParaItem<int> dSerialNumber2SetDisplay = new LaserheadParaItem<int>(1);     //生产序列号2
        public LaserheadParaItem<int> dSerialNumber3SetDisplay = new LaserheadParaItem<int>(1);     //生产序列号3
        public LaserheadParaItem<int> dSerialNumber4SetDisplay = new LaserheadParaItem<int>(1);     //生产序列号4
        public LaserheadParaItem<int> dSerialNumber5SetDisplay = new LaserheadParaItem<int>(1);     //生产序列号5

        public LaserheadParaItem<short> dFirmwareVersion = new LaserheadParaItem<short>(1);     //固件版本号
        public LaserheadParaItem<short> dBS12KAmbientTemper = new LaserheadParaItem<short>(1);     //环境温度
        public LaserheadParaItem<short> dBS12KBottomProtectiveWindowTemper = new LaserheadParaItem<short>(1);     //BS12K下保护窗口温度
        public LaserheadParaItem<short> dBS12KBottomProtectWindowTemperRise = new LaserheadParaItem<short>(1);    //下保护窗口温升率

        //调焦盒
        #region 调焦盒相关
        public LaserheadParaItem<int> nBS06KE_Type = new LaserheadParaItem<int>(0);          //BS06KE类型区分
        /// <summary>
        /// Boolean items are written as XML attributes, so they appear as the text true or false.
        /// </summary>
        public LaserheadParaItem<bool> bBS12KEPowerOnAutoHoming = new LaserheadParaItem<bool>(true);    //BS12KE驱动器使能时是否上电自动回零
        public LaserheadParaItem<int> bBS12KEScrewRodLength = new LaserheadParaItem<int>(100);    //BS12KE丝杠长度
        public LaserheadParaItem<double> sFAxisZoomControlVel = new LaserheadParaItem<double>(30);   //调焦轴变倍控制速度
        public LaserheadParaItem<double> sFMaxZoomVoltage = new LaserheadParaItem<double>(30);   //调焦盒变倍电压最大值
        public LaserheadParaItem<double> sFMinZoomVoltage = new LaserheadParaItem<double>(30);  //调焦盒变倍电压最小值       
        public LaserheadParaItem<double> sFZeroFocusVoltage = new LaserheadParaItem<double>(30);  //当前零焦电压值
        public LaserheadParaItem<bool> bAlowSetVoltage = new LaserheadParaItem<bool>(true);    //是否允许vp进程设置电压值给激光头
        /// <summary>
        /// This delay and the next two are milliseconds, according to their field comments.
        /// </summary>
        public LaserheadParaItem<double> dFEnableDelay = new LaserheadParaItem<double>(30);   //BS切割头回零使能后等待的时间(ms)
        public LaserheadParaItem<double> dFHomeDelay = new LaserheadParaItem<double>(5000);   //BS切割头回零后等待的时间(ms)
        public LaserheadParaItem<double> dFFocuStabilyDelay = new LaserheadParaItem<double>(20);  //BS切割头回零后等待焦点稳定时间(ms)
        
        public LaserheadParaItem<double> sFMaxFocusLocation = new  LaserheadParaItem<double>(30);  //（伺服盒子使用的）端限位传感器触发时的设备绝对位置
        public LaserheadParaItem<double> sFMinFocusLocation = new  LaserheadParaItem<double>(30);  //（伺服盒子使用的）要限位传感器触发时的设备绝对位置
        //普雷调焦盒子相关参数
        public LaserheadParaItem<double> dMaxFocusPos = new LaserheadParaItem<double>(30);//最大焦距，单位mm
        /// <summary>
        /// Together with dMaxFocusPos, the default focus range runs from -20 to 30 mm, a 50 mm
        /// span.
        /// </summary>
        public LaserheadParaItem<double> dMinFocusPos = new LaserheadParaItem<double>(-20); //最小焦距，单位mm
        #endregion

        public LaserheadParaItem<double> sHightTemperatureThreshold = new LaserheadParaItem<double>(50);   //高温报警温度阈值设置
        //power off时做参数备份  ---- 镜片高度调整比  
        public LaserheadParaItem<double> dLimitScale = new  LaserheadParaItem<double>(11.7);

        /// <summary>
        /// Every alarm switch starts false, so with default data no alarm is switched off.
        /// </summary>
        public LaserheadParaItem<bool> bCloseEnableAlarm = new  LaserheadParaItem<bool>(false);    //告警开关_激光头未使能
        public LaserheadParaItem<bool> bCloseUpProtectWindowAlarm = new  LaserheadParaItem<bool>(false);    //告警开关_上保护窗口温度高
        public LaserheadParaItem<bool> bClosedCavityTemperatureAlarm = new  LaserheadParaItem<bool>(false);    //告警开关_腔体温度高
        public LaserheadParaItem<bool> bCloseDownProtectWindowAlarm = new  LaserheadParaItem<bool>(false); //告警开关_下保护窗口温度高
        public LaserheadParaItem<bool> bCloseCavityPressureAlarm = new  LaserheadParaItem<bool>(false); //告警开关_腔内压力高
        public LaserheadParaItem<bool> bCloseDownProtectWindowInPosAlarm = new  LaserheadParaItem<bool>(false); //告警开关_下保护窗口未到位
        public LaserheadParaItem<bool> bCloseWIFIAlarm = new  LaserheadParaItem<bool>(false);//告警开关_vifi断开
        public LaserheadParaItem<bool> bCloseFocusLensAlarm = new  LaserheadParaItem<bool>(false);//告警开关_聚焦镜高温
        public LaserheadParaItem<bool> g_bClosebodyAlarm_BS12K = new LaserheadParaItem<bool>(false);      //告警开关_主体告警
        public LaserheadParaItem<bool> g_bCloseErr_CutAlarm_BS12K = new LaserheadParaItem<bool>(false);      //告警开关_切割报错

        //开启气压加工安全机制
        public LaserheadParaItem<bool> bOpenGasPressureDetection = new LaserheadParaItem<bool>(false);
        /// <summary>
        /// This item and the three after it are the values SendDataToPLC writes alongside the
        /// enable flag.
        /// </summary>
        public LaserheadParaItem<double> dGasOpenAllowOffset = new LaserheadParaItem<double>(70);//提前开气允许偏差，
        public LaserheadParaItem<double> dGasCuttingAllowOffset = new LaserheadParaItem<double>(20);//切割允许气压波动值
        public LaserheadParaItem<double> dGasOpenTimeOut = new LaserheadParaItem<double>(3000);//开气超时时间
        public LaserheadParaItem<double> dGasCuttingOffsetKeepTime = new LaserheadParaItem<double>(200);//气压偏差时间需保持的时间

        //保护镜告警温度开关和提示温度
        public LaserheadParaItem<bool> bProtectWindowAlarmsTemperature = new LaserheadParaItem<bool>(true); //是否启动保护镜温度报警
        /// <summary>
        /// The default prompt temperature (40) is below the alarm temperature (50).
        /// </summary>
        public LaserheadParaItem<double> dProtectWindowTipsTemperature = new LaserheadParaItem<double>(40);      //上下保护窗口提示温度 40
        public LaserheadParaItem<double> dProtectWindowAlarmsTemperature = new LaserheadParaItem<double>(50); //上下保护窗口报警温度 50
        //保护镜温度提示和告警温度阈值--------------短期提高(告警+7、告警+15)
        public LaserheadParaItem<double> dTipsTemperatureIncrease = new LaserheadParaItem<double>(7);  //保护窗二级提示温度
        public LaserheadParaItem<double> dWarningTemperatureIncrease = new LaserheadParaItem<double>(15);  //保护窗二级阈值温设置-从哪里开始升高告警温度

        //保护镜长期温升故障
        public LaserheadParaItem<bool> bProtectWindowTemperatureUpSpeed = new LaserheadParaItem<bool>(true);  //是否启动保护镜随变化量改变10度一次升温的告警温度
        /// <summary>
        /// Independent of the flag above; the two defaults are true and false.
        /// </summary>
        public LaserheadParaItem<bool> bProtectWindowTemperatureUpSpeedV2 = new LaserheadParaItem<bool>(false);  //是否启动保护镜10度一次升温的告警温度，不清零，不复位
        public LaserheadParaItem<double> dProtectWindowTemperatureUpSpeed = new LaserheadParaItem<double>(10); //保护镜温升速率
        //镜头聚焦震荡的保护镜温度页面相关提示
        public LaserheadParaItem<bool> bCavityAlarmsTemperature = new LaserheadParaItem<bool>(true); //是否启动腔体报警

        /// <summary>
        /// The cavity defaults mirror the protective-window pair: prompt at 40, alarm at 50.
        /// </summary>
        public LaserheadParaItem<double> dCavityTipsTemperature = new LaserheadParaItem<double>(40);  //腔体提示温度                                                                    
        public LaserheadParaItem<double> dCavityAlarmsTemperature = new LaserheadParaItem<double>(50);  //腔体报警温度
        #endregion

        /// <summary>
        /// 新增版本
        /// </summary>
        public int nChangeFocusType = 0;

        /// <summary>
        /// 下发到Plc 保护镜开关和相关阈值
        /// </summary>
        public void SendDataToPLC(IEMPLCCon pLC62541Connection)
        {
            // Five writes in a fixed order, each addressed by a PLC variable name; a connection
            // error propagates to the caller because nothing here catches it.
            pLC62541Connection.WriteAnyPLCValue<bool>(bOpenGasPressureDetection.Value, "X_PLC_X2DVersion2_0_CONFIGURATION0__G_BBAROCEPTORENABLE");
            //允许打开压力500. 正常波动范围200
            pLC62541Connection.WriteAnyPLCValue<double>(dGasOpenAllowOffset.Value, "X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_OPENGASDEVIATION");
            pLC62541Connection.WriteAnyPLCValue<double>(dGasCuttingAllowOffset.Value, "X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_PROCESSALLOWABLEDEVIATION");
            // The cast truncates toward zero, so a timeout of 3000.9 is sent as 3000. This line
            // and the next send int, not double.
            pLC62541Connection.WriteAnyPLCValue<int>((int)dGasOpenTimeOut.Value, "X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_OPENGASTIME");
            pLC62541Connection.WriteAnyPLCValue<int>((int)dGasCuttingOffsetKeepTime.Value, "X_PLC_X2DVersion2_0_RESOURCE0__INSTANCE1_GASLISTEN_BAROCEPTOR_DURATIONTIME");
        }
        /// <summary>
        /// The copy contains only what XmlSerializer handles, that is, public read/write fields and
        /// properties. It shares no references with the source, and the method returns null after
        /// logging if serialization fails.
        /// </summary>
        public CutheadConfigData CopyANewDate()
        {
            try
            {
                using (MemoryStream RamStream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(CutheadConfigData));
                    serializer.Serialize(RamStream, this);
                    // Serialize leaves the stream position at the end, so it must be rewound
                    // before Deserialize can read anything back.
                    RamStream.Seek(0, SeekOrigin.Begin);
                    object dtObj = serializer.Deserialize(RamStream);
                    RamStream.Close();
                    return (CutheadConfigData)dtObj;
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("深拷贝出错:" + ex.Message, true);
            }
            // Reached only through the catch; callers receive null rather than an exception.
            return null;
        }
    }

    /// <summary>
	/// 类名：单个类型数据项目
	/// 子类名：激光参数数据项目
	/// 描述：针对激光参数中，XML种单个类型数据存在的特性，封装数据项目类
	/// </summary>
	/// <typeparam name="T">数据类型</typeparam>
    /// 

    [XmlRoot("LaserheadParaItem")]
    public class LaserheadParaItem<T>
    {
        /// <summary>
        /// 值
        /// </summary>
        [XmlAttribute("Value")]
        public T Value;

        /// <summary>
        /// 最大值
        /// </summary>
        [XmlAttribute("Max")]
        public double Max;

        /// <summary>
        /// 最小值
        /// </summary>
        [XmlAttribute("Min")]
        public double Min;

        /// <summary>
        /// 数据配置用户环境可用性 默认用户不可编写该数据  只能厂家编写
        /// </summary>
        [XmlAttribute("IsAvailable")]
        public bool IsAvailable = false;

        /// <summary>
        /// 参数描述  通过IsAvailable不显示在界面上数据的描述填写 - 隐藏不显示，以防进入厂家改出问题
        /// </summary>
        [XmlAttribute("Desciption")]
        public string strDesc = "-";

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create items while reading.
        /// </summary>
        public LaserheadParaItem()
        { }
        /// <summary>
        /// Sets only Value. Max and Min stay 0, IsAvailable false, and strDesc "-".
        /// </summary>
        public LaserheadParaItem(T val)
        {
            this.Value = val;
        }
    }

}
