namespace SelmeVio
{
    /// <summary>
    /// 标准轴参数
    /// </summary>
    public class StandardNCAxisCtrlPara
    {
        /// <summary>
        /// Keeps every field initializer. The soft limits default to -10 and 10 mm with both checks
        /// on. nHomeProtect, sAxisHomeingReverseRunMAX and sAxisHomeingMaxMoment have no
        /// initializer and start at 0. sAxisName defaults to a single space, not an empty string.
        /// With the defaults, 10000 pulses per turn over 10 mm per turn gives 1000 pulses per mm.
        /// HomeBackDistance and AfterbackSetPostion have the same names as the fields that
        /// CalcNcAxis fills. A public parameterless constructor is what XmlSerializer needs to
        /// rebuild the type.
        /// </summary>
        public StandardNCAxisCtrlPara()
        {

        }

        /// <summary>
        /// 回零参数
        /// </summary>
        public int nHomeProtect ;

        /// <summary>
        /// 反向行走最大允许转动
        /// </summary>
        public double sAxisHomeingReverseRunMAX;

        /// <summary>
        /// 失去扭矩
        /// </summary>
        public double sAxisHomeingMaxMoment;


        /// <summary>
        /// 轴的名字
        /// </summary>
        public string sAxisName = " ";//F、X、Y


        /// <summary>
        /// 轴的ID
        /// </summary>
        public double strID = 1;

        /// <summary>
        /// 轴的类型
        /// </summary>
        public int nAxisType = 0;//0:带编码器的闭环丝杠轴  




        /// <summary>
        /// 编码器正反转方向的定义
        /// </summary> 
        public int nAxisEncoderDirection = 0;


        /// <summary>
        /// 反向取反
        /// </summary>
        public bool EncodeDirNegation = false;


        /// <summary>
        /// 从轴是否反向取反
        /// </summary>
        public bool EncodeDirNegationSlave = false;

        /// <summary>
        /// 龙门轴联动方向取反
        /// </summary>
        public int nGantryDirection = 0;

        /// <summary>
        /// 龙门轴从轴数目
        /// </summary>
        public int dGantryAxisNumber = 0;

        /// <summary>
        /// 龙门轴误差
        /// </summary>
        public double dGantryError = 10;



        /// <summary>
        /// 编码器类型
        /// </summary>
        public int nAxisEncoderType = 0;

        /// <summary>
        /// 转动一圈需要的脉冲数
        /// </summary>
        public double sAxisPlusePerCircle = 10000;

        /// <summary>
        /// 带动轴转动一圈实际机械运动时的距离
        /// </summary>
        public double sAxisDistancePerCircle = 10;
        /// <summary>
        /// 外部设置输入值的单位和PLC指令内部速度单位的换算因子
        /// </summary>
        public double sAxisUnitChangePif = 1;

        /// <summary>
        /// 速度单位
        /// </summary>
        public string strVelUnit = "pulse/s";

        /// <summary>
        /// 速度环路前馈增益	(0.00~1.00)	前馈增益越大，位置响应越快，同时系统也越容易引起振动
        /// </summary>
        public double sSpeedLoopFeedforward = 0.01;

        /// <summary>
        /// 跟随误差
        /// </summary>
        public double sNCAxisMaxFerror = 5;

        #region 点动速度
        /// <summary>
        /// 点动运行的慢速速度   (单位 mm/s)
        /// </summary>
        public double sAxisJogControlVel = 2;

        /// <summary>
        /// 点动运行的快速速度  (单位 mm/s)
        /// </summary>
        public double sAxisJogControlQuickVel = 4;
        #endregion


        /// <summary>
        /// 限位信号逻辑  0：正向   1：反向
        /// </summary>
        public int nAxisLimitsignallogic = 1;

        /// <summary>
        /// 限位信号逻辑  0：正向   1：反向
        /// </summary>
        public int nNegLimitsignallogic = 1;

        #region 软限位参数
        /// <summary>
        /// 轴机械正向的软限位坐标值   单位mm
        /// </summary>
        public double sAxisPosSoftLimit = 10;

        /// <summary>
        /// 轴机械负向的软限位max   单位mm
        /// </summary>
        public double sAxisNegSoftLimit = -10;

        /// <summary>
        /// 开启软限位 0 不开启
        /// </summary>
        public int nAxisOpenPosLimit = 1;//

        /// <summary>
        /// 开启软限位 0 不开启
        /// </summary>
        public int nAxisOpenNegLimit = 1;//


        /// <summary>
        /// 软限位主动加工容差数值
        /// </summary>
        public double sAxisSoftLimitToleranceV2 = 1;

        #endregion



        #region 回零参数
        /// <summary>
        /// 回零点信号逻辑  0：正向   1：反向

        /// </summary>
        public int nAxisZeroSignalLogic = 0;

        /// <summary>
        /// 回零搜索速度
        /// </summary>
        public double sHomeSearchVelocity = 2;

        /// <summary>
        /// 回零搜索到原点信号后再低速运行速度   单位mm/s
        /// </summary>
        public double sHomeLeaveVelocity = 5;

        /// <summary>
        /// 回零加速度时间
        /// </summary>
        public double sAxisZHomeAccTime = 100;

        /// <summary>
        /// enum-0：伺服原点   1：光电开关   2：接近开关
        /// </summary>
        public int nAxisZHomeSignalType = 1;

        /// <summary>
        /// 回零Z轴后偏置
        /// </summary>
        public double AfterbackSetPostion = 0;

        /// <summary>
        /// 回零方向   1：零方向   0：负方向
        /// </summary>
        public int nAxisHomeDirection = 1;

        /// <summary>
        /// 轴回零方式
        /// </summary>
        public int nAxisHomeMode = 1;

        /// <summary>
        /// 回零回退距离
        /// </summary>
        public double HomeBackDistance = 0;


        /// <summary>
        /// 增量式：轴回退 显示误差修正距离
        /// 绝对式：回退位置的误差修正
        /// </summary>
        public double sAxisZeroError = 0;
        #endregion


        #region 点动运行
        /// <summary>
        /// 轴点动加速过程中S曲线加速阶段的时间   单位ms
        /// </summary>
        public double sAxisZJogAccTime = 100;
        #endregion



        #region 自动运行参数
        /// <summary>
        /// 自动运行的最大速度    (单位mm/s)
        /// </summary> 
        public double sAxisVel = 30;

        /// <summary>
        /// 自动运行的最大加速度  (单位mm/s^2)
        /// </summary> 
        public double sAxisAcc = 2000;

        /// <summary>
        /// 轴自动运行的减速度  (单位mm/s^2)
        /// </summary> 
        public double sAxisDece = 2000;


        /// <summary>
        /// 轴加速过程中S曲线加速阶段的时间   单位ms
        /// </summary>
        public double sAxisAccTime = 100;


        /// <summary>
        /// 当前 S 型 jerk value
        /// </summary>
        public double sAxisJerk = 300;
        #endregion

        /// <summary>
        /// 松下端口编程下的回零偏移量
        /// </summary>
        public double dHomedBackDistance  = 5;

        /// <summary>
        /// 回零后的MachinePostion
        /// </summary>
        public double dHomedPosition = 0;


        /// <summary>
        /// 当前运动速度调整延时
        /// </summary>
        public double dSystemVelAdjustDelay = 10;







        /// <summary>
        /// 电机极性
        /// </summary>
        public int BD_MOTOR_POLARITY = 1;

        /// <summary>
        /// 电机最大输出转矩
        /// </summary>
        public double DD_AXIS_MAX_TORQUE = 200;

        /// <summary>
        /// 伺服驱动器的转矩前置滤波器值百分比
        /// </summary>
        public double DD_TORQUE_FEEDFORWARD = 0;

        /// <summary>
        /// 伺服 轴标签
        /// </summary>
        public string strAxisLabel = "";

        /// <summary>
        /// 等高反馈类型，0：距离反馈，1.接触反馈
        /// </summary>
        public int BD_HEIGHT_TYPE = 0;

        /// <summary>
        /// 校准方向，打1正值远离工件。相反就是负数
        /// </summary>
        public int BD_CALIBRATION_DIR = 0;

        /// <summary>
        /// 出厂值标定位置，即标定距离，以脉冲数表示
        /// </summary>
        public double CALI_CAP_STEP = 1500;

        /// <summary>
        /// 寻边速度随动Z轴
        /// </summary>
        public double FIND_BOARD_VEL = 2;

        /// <summary>
        /// 离开板的速度，必要时快，高变，不用动态计算
        /// </summary>
        public double LEAVE_BOARD_VEL = 20;

        /// <summary>
        /// 高度预警高度
        /// </summary>
        public double H_WARN_HEIGHT = 0;

        /// <summary>
        /// 高度预警滤波时间
        /// </summary>
        public double H_WARN_FILTER_TIME = 0;

        /// <summary>
        /// 寻边下降速度，不用动态计算
        /// </summary>
        public double dFollowDownVelForFindEdge = 20;
    }
}
