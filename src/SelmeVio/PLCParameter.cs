using EMLoggerOp;


namespace SelmeVio
{
    /// <summary>
    /// The get-only properties here have no setter and are recomputed from BrandName and ModelName
    /// on every read, so changing either string changes them all.
    /// </summary>
    public class PLCParameter
    {
        public bool bOpenExchange;

        /// <summary>
        /// Has no initializer, so it starts at 0. nHeightSensorType does not read it, and the focus
        /// type comes from nFZoomControltypeV2.
        /// </summary>
        public int nFZoomControltype;

        public int nEtherCATType = 1;// 0:以前的usb转板含URG  1：pci1596绑定含URG

        /// <summary>
        /// Has no setter. With the default BrandName it yields EDS88C1. Otherwise it yields EDS88C1
        /// only for the one ModelName literal checked below, and Prester for every other model.
        /// </summary>
        public int nHeightSensorType//1:eds88c1 2.普雷；此参数有隐藏关系，与nFZoomControltype脱钩。
        {
            get
            {
                // This is an exact, case-sensitive match. Any other brand, including an empty or
                // null one, takes the else branch.
                if (BrandName == "嘉强")
                {
                    return (int)HeightSensorType.EDS88C1;
                }
                else
                {
                    if (ModelName == "普雷Eco版仅调焦盒")
                    {
                        return (int)HeightSensorType.EDS88C1;
                    }
                    return (int)HeightSensorType.Prester;
                }
            }
        }

        /// <summary>
        /// 0:手动调焦 2：激光头数模调焦 3：硬件电子卡 4: 数字伺服绝对 9多型号激光头 10：电子卡 12：BSKE 13：汇川CN伺服
        /// </summary>
        public int nFZoomControltypeV2//调焦方式
        {
            get
            {
                // Looked up from ModelName on each read. Every Is...Focus property below depends
                // on it.
                return LaserCutheadConfig.GetFocusControltype(ModelName);
            }
        }

        /// <summary>
        /// 为了容错老的，增加独立变量,True仅硬件调焦，后续肯定也有新架构支持
        /// </summary>
        public bool IsHardwareAnalogFocus
        {
            get
            {
                // HardwareCard and ElectronicCard both count as hardware analog focus.
                if (nFZoomControltypeV2 == (int)FocusType.HardwareCard || nFZoomControltypeV2 == (int)FocusType.ElectronicCard)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// BSKE焦点设置
        /// </summary>
        public bool IsBSKEFocus
        {
            get
            {
                if (nFZoomControltypeV2 == (int)FocusType.BSKE)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 使用伺服焦点
        /// </summary>
        public bool IsNCAxisFocus
        {
            get
            {
                // True only for FocusType.CutheadAnalog.
                if (nFZoomControltypeV2 == (int)FocusType.CutheadAnalog)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// 手动调焦
        /// </summary>
        public bool IsManualFocus
        {
            get
            {
                if (nFZoomControltypeV2 == (int)FocusType.Manual)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Both sensor flags compare nHeightSensorType, which returns only EDS88C1 or Prester.
        /// </summary>
        public bool IsEDS88C1HeightSensor
        {
            get
            {
                return nHeightSensorType == (int)HeightSensorType.EDS88C1;
            }
        }
        public bool IsPresterHeightSensor
        {
            get
            {
                return nHeightSensorType == (int)HeightSensorType.Prester;
            }
        }

        public int nDriverBrand = 0; //驱动器品牌：0：松下电器 1：安川


        /// <summary>
        /// 切割头类型、0：单倍频切头 1：三倍频切头 2：升降倍切头 3：三倍频切头侧棒-精工 4：提拉式焦头
        /// </summary>
        public int nCutheadType = 0;

        public double sAxisZFollowTRAAlarmValue230810 = 6000;

        /// <summary>
        /// 激光头品牌
        /// </summary>
        public string BrandName = "嘉强";

        /// <summary>
        /// 激光头型号
        /// </summary>
        public string ModelName = "BM111";

        public bool bFixCal = false;

        /// <summary>
        /// 开关电柜后台的模式  0 手动调焦  1松下伺服切换模式
        /// </summary>
        public int nSwitchboardMode = 0;

        /// <summary>
        /// 开机是否返回到锚点位置
        /// </summary>
        public bool bXYBackLoadPos = false;

        /// <summary>
        /// 机械回零X坐标值
        /// </summary>
        public double dLoadPosX = 0;

        /// <summary>
        /// 机械回零Y坐标值
        /// </summary>
        public double dLoadPosY = 0;

        /*F轴不包括在外面，设计完全的独立。F轴后面改造为位置反馈*/
       
        //下面如果发现是伺服用F，如果是电子卡，F给出焦点电压，C接收聚焦位置的反馈值。
        /// <summary>
        /// 调焦速度
        /// </summary>
        public double sFAxisZoomControlVel = 30;

        /// <summary>
        /// 焦点电压最大值  单位伏
        /// </summary>
        public double sFMaxZoomVoltage = 10;

        /// <summary>
        /// 焦点电压最小值  单位伏
        /// </summary>
        public double sFMinZoomVoltage = 0;

        /// <summary>
        /// 零点焦点电压  单位伏
        /// </summary>
        public double sFZeroFocusVoltage = 5;


        /// <summary>
        ///根据伺服轴单位度量焦点的最大向上取值 单位mm√
        /// </summary>
        public double sFMaxFocusLocation = 10;

        /// <summary>
        ///根据伺服轴单位度量焦点的最小向下取值 单位mm√
        /// </summary>
        public double sFMinFocusLocation = -10;

        /// <summary>
        /// 焦轴使能延时
        /// </summary>
        public double dFEnableDelay = -10;

        /// <summary>
        /// 焦轴回零延时
        /// </summary>
        public double dFHomeDelay = -10;

        /// <summary>
        /// FZoom伺服稳定延时，伺服焦头调焦完成1.FocusDone信号置为True，2.时间达到设定的时间
        /// </summary>
        public double dFFocuStabilyDelay = 20;

        //-----------------------------------------------------自动生产
        /// <summary>
        /// 开启摆动轴：用于自动生产或者封边
        /// </summary>
        public int isOpenSwingAxis = 0;
        /// <summary>
        /// 是否自动清理角度
        /// </summary>
        public bool AutoClearAngle = false;

        /// <summary>
        /// 是否自动设置大小
        /// </summary>
        public bool AutoGetSize = true;

        /// <summary>
        /// true:导入零件文件自动伺服Enable,flase:不自动Enable
        /// </summary>
        public bool bAutoAxisEnable = true;

        /// <summary>
        /// true:加载下料面板
        /// </summary>
        public bool bOpenBottomPanel = false;       

        /// <summary>
        /// true:只允许手动联机连接，finsurastar启动时不会自动连控制卡
        /// </summary>
        public bool bWorkLock = false;

        /// <summary>
        /// 保护机械，如果不存在这里的PLC状态值为true，强制转为手动
        /// </summary>
        public bool bWorkLocked = false;


        /// <summary>
        /// 电压输出是否接触
        /// </summary>
         public bool  bZAxisTouchType = false;

        /// <summary>
        /// 是否忽略电容寻边报警
        /// </summary>
        public bool bIgnoreCutAlarm = true;

        /// <summary>
        /// 启动是否自动Home
        /// </summary>
        public bool bAutoOpenZero = true;

        /// <summary>
        /// 是否强制回零
        /// </summary>
        public bool bForeceOrigin = true;

        /// <summary>
        /// 黑色风格窗体，默认白色
        /// </summary>
        public bool bDarkStyle = false;

        /// <summary>
        /// 低频刷新模式
        /// </summary>
        public bool bLowFrequencyRefreshMode = false;

        /// <summary>
        /// 高CPU消耗，消除重影。
        /// </summary>
        public bool bHighCPUMode = true;


        #region 调焦控制参数

        /// <summary>
        /// 等待焦点完成信号，将逐渐被废弃
        /// </summary>
        public bool bUseFocusDone = false;

        /// <summary>
        /// 向前找边完成信号，不存在就使用软件通过设置的延时等待。
        /// </summary>
        public bool bUseForwardDone = false;

        /// <summary>
        /// 向后找边完成信号，不存在就使用软件通过设置的延时等待。
        /// </summary>
        public bool bUseBackwardDone = false;

        /// <summary>
        /// 强制开启软限位1.肺膜叠片机必须用
        /// </summary>
        public bool bForceEnableSoftLimit = false;
        #endregion
        #region 调速控制参数

        /// <summary>
        /// 1.调速延时做功，经过一开始的调速延时，相应工艺段的工艺速度输出一部分边界距离外，开启功率
        /// </summary>
        public double nPowerControlCmdVelDelayCycle = 0;

        /// <summary>
        ///飞行切割过程中的调速做功
        /// </summary>
        public double nFlyControlCmdVelDelayCycle = 0;

        /// <summary>
        /// gantry参数，平台共用，还是各自出厂设置
        /// </summary>
        public bool bUnifiedCncPara = true;

        #endregion

        //-------------------------------------------------------激光参数
        /// <summary>
        /// 激光器品牌  0：通快 1：锐科 2：寰宇 3：创鑫 4：锵锐 5：中镭 6：迈特 7：翌海
        ///            8：百兆 9：施威 10:力迪嘉宏 11:杰普特 12:光为 13:杰光特 14:Aeon 15:Nufern
        ///            16:口腔机
        /// </summary>
        public int nLaserBrand = 0;

        /// <summary>
        /// 激光器最大频率  (单位 HZ)
        /// </summary>
        public double sMaxLaserFrequency = 5000;

        /// <summary>
        /// 激光器额定功率  (单位W)
        /// </summary>
        public double sRatedLaserPower = 1000;

        /// <summary>
        /// 功率设定值最大输出  (10V模拟电压值,允许调整10.5、11等值)
        /// </summary>
        public double sMaxPowerSetVoltage = 10;

        /// <summary>
        /// 功率实际值最大输出  (10V模拟电压值,允许调整10.5、11等值)
        /// </summary>
        public double sMaxPowerFeedbackVoltage = 10;

        //-------------------------------------------------------激光延时
        /// <summary>
        /// 激光功率输出延时 单位 ns
        /// </summary>
        public double sAnalogOutputDelay = 0;

        /// <summary>
        /// 飞行切割开光延时
        /// </summary>
        public double sFlyCutLaserOpenDelay = 0;

        /// <summary>
        /// 飞行切割停光延时
        /// </summary>
        public double sFlyCutLaserStopDelay = 0;

        /// <summary>
        /// HAL对轮廓结束时光延时的最大修正量(单位ms) =0表示开始细小段落时不修正光延时
        /// </summary>
        public double sAfterPauseStratDelayTime = 50;

        /// <summary>
        /// 轮廓结束时光延时(单位ms)
        /// </summary>
        public double sCloseDelayContourEnd = 0;


        //---------------------冷却机参数-----------------
        /// <summary>
        /// 冷却机开关延时（停光后 ms）
        /// </summary>
        public int nCoolDelayed = 100;

        //-----------------------------------------------------QCW参数
        /// <summary>
        /// 最大占空比
        /// </summary>
        public double dQcwMaxDuty = 0;

        /// <summary>
        /// 最大脚耳
        /// </summary>
        public double dQcwMaxJiaoEr = 0;

        /// <summary>
        /// 平稳输出功率
        /// </summary>
        public double dQcwAveragePower = 0;

        /// <summary>
        /// 最小平稳频率
        /// </summary>
        public int nQCWMinHz = 20;
        //---------------------

        /// <summary>
        /// 显示最大的激光工作状态
        /// </summary>
        public bool bShowMaxLaserStatus = false;


        /// <summary>
        /// 激光头上安装有激光器快门和红光独立之类的购买问题。
        /// </summary>
        public bool bLaserShutterAndRedLightExclusive = false;        

        /// <summary>
        /// 激光使能信号与激光器上电信号同步
        /// </summary>
        public bool bLaserEnableSignalSyncLaserPoweronSignal = true;

        /// <summary>
        /// 光前放气或者检查气体时候，复选框联动
        /// </summary>
        public bool bGasAirLinked = true;

        /// <summary>
        /// 切割头保护气体，复选框联动
        /// </summary>
        public bool bGasO2Linked = true;
        /// <summary>
        /// 氮气吹气，复选框联动
        /// </summary>
        public bool bGasN2Linked = true;


        /// <summary>
        /// 喷嘴清洁页面是否可见
        /// </summary>
        public bool bNozzleCleanVisible = false;

        /// <summary>
        /// 油润滑页面是否可见
        /// </summary>
        public bool bLubricationVisible = false;

        /// <summary>
        /// 是否打开找边页面的CheckBox选项条件
        /// </summary>
        public bool bHMIFindEdgeCheckBoxVisible = false;

        /// <summary>
        /// 排版是否可见
        /// </summary>
        public bool bNestVisible = true;

        /// <summary>
        /// 点移动速度使用
        /// </summary>
        public bool bPointMoveSpeedUsedJogQuickly = false;

        /// <summary>
        ///  使用PLC侧gantry控制
        /// </summary>
        public bool bUseServoGantryControlMode = false;

        /// <summary>
        /// true:使用电脑上的Scope控件。false：使用OF ScopeView控件
        /// </summary>
        public bool bUseWindowsScopeView = false;

        /// <summary>
        /// 马头暂停跟随功能，1.跟随，2.暂停。false：临时暂停非跟随；true：跟随场景
        /// </summary>
        public bool bStopPtFollowSelect = false;

        /// <summary>
        ///true：显示维护按钮，false：不显示维护按钮
        /// </summary>
        public bool bShowMaintainButton = false;

        /// <summary>
        /// 机械坐标原点扫描序列调用Fn工艺
        /// </summary>
        public bool bCaliWithFn = false;

        /// <summary>
        /// 使用FTP文件传输
        /// </summary>
        public bool bUseFtpFileTransfer3 = false;

        /// <summary>
        /// 自动化系统的H=0位置安装范围之外必须用，自动化对接，安装参数指定z轴初始的t焦头位置偏移量
        /// </summary>
        public bool bUseZAxisLocationPos = false;

        /// <summary>
        ///如果使用自动上下料对接，将发送给自动化上下料手指避让的z轴位置
        /// </summary>
        public double dZAxisLocationPos = 0;

        /// <summary>
        ///工艺参数关联显示AB相位差三维工艺数据，安装页面无关
        /// </summary>
        public bool bShowABTable = false;

        /// <summary>
        /// 工艺2H是否显示渣宽
        /// </summary>
        public bool bFormLaserParam2HShowSlag = true;

        /// <summary>
        /// 工艺2H是否显示旁路线
        /// </summary>
        public bool bFormLaserParam2HShowLeadLine = true;

        /// <summary>
        ///焦跳检测高度启用
        /// </summary>
        public bool bFocusShiftEnable = false;

        /// <summary>
        /// 焦跳监测值
        /// </summary>
        public double dFocusShiftValue = 0.2;

        /// <summary>
        ///焦跳监测电压幅值调节
        /// </summary>
        public double dFShiftAmpAdjust = 1;

        /// <summary>
        /// 焦跳监测时间调节
        /// </summary>
        public double dFShiftTimeAdjust = 300;

       /// <summary>
       /// 使用其他驱动器
       /// </summary>
        public bool bUseOtherDrive = false;

        /// <summary>
        /// true:开启激光聚焦自动化counter
        /// </summary>
        public bool bOpenLaserCutAutMationServer = false;        


    }
}
