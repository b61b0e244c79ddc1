namespace SelmeVio
{
    /// <summary>
    /// 气体参数
    /// </summary>
    public class GasParamter
    {
        /// <summary>
        /// 气体报警延时时间
        /// </summary>
        public double dGasAlarmDelayTime;

        /// <summary>
        /// 气体类型
        /// </summary>
        public int GasType = 0;


        /// <summary>
        /// 切割出厂值默认切割气体压力值
        /// </summary>
        public double sManualOxygenPressure = 8;

        /// <summary>
        /// 切割出厂值默认预卡气体压力值
        /// </summary>
        public double sManualAirPressure = 8;

        /// <summary>
        /// 切割出厂值默认吹气气体压力值
        /// </summary>
        public double sManualNitrogenPressure = 8;

        /// <summary>
        /// 自动生产参数
        /// </summary>
        public int nAutoOpenProTectiveGas = 0;//
        /// <summary>
        /// This shares the summary of nAutoOpenProTectiveGas above. In this class,
        /// dGasAlarmDelayTime has no initializer and reads 0 unless loaded. The pressure alarm
        /// bounds default to 0 and 10, while the sensor ranges default to 0 and 30; keep each lower
        /// bound below its upper one. The delay fields are in ms wherever their summaries give a
        /// unit.
        /// </summary>
        public double sAutoProTecTiveGasPressure = 0.3;

        /// <summary>
        /// 前吹气参数 用 复选框
        /// </summary>
        public bool nAirDaIsChecked = false;

        /// <summary>
        /// 切割气体参数 用 复选框
        /// </summary>
        public bool nOxyDaIsChecked = false;

        /// <summary>
        /// 吹气参数 用 复选框
        /// </summary>
        public bool nNirDaIsChecked = false;

        /// <summary>
        /// 保护气是否一直开
        /// </summary>
        public bool bAlwaysGasOn = false;

        #region 压力传感器报警

        /// <summary>
        /// 切割出厂值切割气体压力报警
        /// </summary>
        public int nOxygenPressureAlarm = 1;

        /// <summary>
        /// 切割出厂值预卡气体压力报警
        /// </summary>
        public int nAirPressureAlarm = 1;

        /// <summary>
        /// 切割出厂值吹气气体压力报警
        /// </summary>
        public int nNitrogenPresssureAlarm = 1;

        /// <summary>
        /// 气体压力上限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sOxygenValueMaxFeedPressure = 10;

        /// <summary>
        /// 氧气气体压力下限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sOxygenValueMixFeedPressure = 0;

        /// <summary>
        /// 氧气气路自动生产工艺异常%
        /// </summary>
        public double sOxygenValueMaxFeedAlarmPercentace = 0;


        /// <summary>
        /// 气体压力上限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sAirValueMaxFeedPressure = 10;

        /// <summary>
        /// 气体压力下限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sAirValueMixFeedPressure = 0;

        /// <summary>
        /// 预卡气路自动生产工艺异常%
        /// </summary>
        public double sAirValueMaxFeedAlarmPercentace = 0;

        /// <summary>
        /// 气体压力上限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sNitrogenValueMaxFeedPressure = 10;

        /// <summary>
        /// 气体压力下限，超过此值压力显示变红色，气体报警
        /// </summary>
        public double sNitrogenValueMixFeedPressure = 0;

        /// <summary>
        /// 吹气气路自动生产工艺异常%
        /// </summary>
        public double sNitrogenValueMaxFeedAlarmPercentace = 0;

        /// <summary>
        /// 打开气体报警运行暂停
        /// </summary>
        public int nOpenGasAlarmPauseRun = 1;
        #endregion


        /// <summary>
        /// 切割出厂值  氧气气压传感器档位
        /// </summary>
        public double sOxygenMaxFeedBar = 30;

        /// <summary>
        /// 切割出厂值  氧气气压传感器档位
        /// </summary>
        public double sOxygenMinFeedBar = 0;

        /// <summary>
        /// 切割出厂值  预卡气压传感器档位
        /// </summary>
        public double sAirMaxFeedBar = 30;

        /// <summary>
        /// 切割出厂值  预卡气压传感器档位
        /// </summary>
        public double sAirMinFeedBar = 0;

        /// <summary>
        /// 切割出厂值  吹气气压传感器档位
        /// </summary>
        public double sNitroMaxFeedBar = 30;

        /// <summary>
        /// 切割出厂值  吹气气压传感器档位
        /// </summary>
        public double sNitroMinFeedBar = 0;


        #region 以前出厂值
        /// <summary>
        /// 切割出厂值 气路启动开气延时
        /// </summary>
        public double sStartRunOpenGasDelaytime = 1000;

        /// <summary>
        /// 快速移动开光延时 500 ms
        /// </summary>
        public double dG00GasOpenTime = 500;

        /// <summary>
        /// 改变气体切换时间
        /// </summary>
        public double sChangeGasDelaytime = 200;

        /// <summary>
        /// 切割出厂值 开气体延时  100 ms
        /// </summary>
        public double sOpenGasDelaytime = 100;

        /// <summary>
        /// 切割出厂值 关气体延时  200 ms
        /// </summary>
        public double sStopGasDelaytime = 200;

        /// <summary>
        /// 切割出厂值 氧气最大值10V或20V或30V  控制压力对应电压值
        /// </summary>
        public double sOxygenValueMAxPressure = 10;

        /// <summary>
        /// 切割出厂值 氧气最小值
        /// </summary>
        public double sOxygenValueMIxPressure = 0;

        /// <summary>
        /// 切割出厂值 预卡最大值
        /// </summary>
        public double sAirValueMAxPressure = 10;

        /// <summary>
        /// 切割出厂值 预卡最小值
        /// </summary>
        public double sAirValueMIxPressure = 0;

        /// <summary>
        /// 切割出厂值 吹气最大值
        /// </summary>
        public double sNitrogenValueMAxPressure = 30;

        /// <summary>
        /// 切割出厂值 吹气最小值
        /// </summary>
        public double sNitrogenValueMIxPressure = 0;

        /// <summary>
        /// 切割出厂值 气体冲关时间 停光时
        /// </summary>
        public int nGasScourWashTime = 1000;

        /// <summary>
        /// 冲关下吹气状态检测超时时间
        /// </summary>
        public int nSleepScourWashTime = 50;

        /// <summary>
        /// 切割气体，预卡，单个冲关次数
        /// </summary>
        public int nGasScourWashTimes = 3;
        #endregion

        /// <summary>
        /// 激光头使能后自动检测冷却机状态，如果不在Run状态就使光头报警
        /// </summary>
        public bool bVisibleCutHeadCoolEnable = false;

        /// <summary>
        /// 气体传感器从零延时时间
        /// </summary>
        public int nGasDAReadDelayTime = 2500;


        /// <summary>
        /// 使用特殊门DA模块，把按键和D8地址门关联在一起，不进行单独实时分离按键和DA，不然DA 报大气压也会把所有按键给关掉
        /// </summary>
        public bool bCheckPressuraIncrease = true;
    }
}
