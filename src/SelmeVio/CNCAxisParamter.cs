namespace SelmeVio
{
    /// <summary>
    /// CNC轴参数
    /// </summary>
    public class CNCAxisParamter
    {
        /// <summary>
        /// Holds one CNC axis's settings as public fields with factory defaults, in the units each
        /// summary gives. The defaults keep sCNCAxisMinFerror (24) below sCNCAxisMaxFerror (30), so
        /// the keep-running error warning trips before the stop alarm; keep that order when
        /// changing either. With the defaults, 20000 pulses per turn over a 10 mm pitch gives 2000
        /// pulses per mm. The soft limits default to 0 and 1500 mm. This constructor sets only the
        /// name and the axis number, and every other field keeps its initializer.
        /// </summary>
        public CNCAxisParamter(string strAxisName, int nAxisNum)
        {
            sAxisName = strAxisName;
            sCNCAxisNum = nAxisNum;
        }

        /// <summary>
        /// Leaves every field at its initializer. XmlSerializer can only rebuild a type that has a
        /// public parameterless constructor, so keep this one if the type is read back that way.
        /// </summary>
        public CNCAxisParamter()
        {
        }

        /// <summary>
        /// 轴号 0-11
        /// </summary>
        public int sCNCAxisNum = 0; //

        /// <summary>
        /// 轴名字  X， Y， Z， A， B， C， U ，V
        /// </summary>
        public string sAxisName = ""; //

        /// <summary>
        /// 轴类型 
        /// </summary>
        public int nCNCAxisType = 0;//

        /// <summary>
        /// 单位类型
        /// </summary>
        public string strCNCAxisUnits = "mm";

        /// <summary>
        /// 最大跟随误差   (单位mm)    当前跟随误差大于此值时   轴报警且停止运行  系统进入报警状态
        /// </summary>
        public double sCNCAxisMaxFerror = 30;//

        /// <summary>
        /// 允许误差  (单位mm)    当前跟随误差大于此值时   轴进入误差异常状态   维持运行状态不停止  同时发出误差异常报警
        /// </summary> 
        public double sCNCAxisMinFerror = 24;

        /// <summary>
        /// 方向类型，支持7个方向
        /// </summary>
        public int nCNCAxisTypeHMI = 0;

        /// <summary>
        /// 找边前馈距离
        /// </summary>
        public double dFeedFront = 300;

        /// <summary>
        /// 找边前馈距离是否开启
        /// </summary>
        public bool bEnableFeedFront = false;

        #region 闭环丝杠轴
        /// <summary>
        /// 转动一圈需要的脉冲数
        /// </summary>
        public double sCNCAxisPlusePerCircle = 20000;

        /// <summary>
        /// 丝杠螺距   单位mm
        /// </summary>
        public double sCNCAxisThreadPitch = 10;

        /// <summary>
        /// 编码器正转时的数值变化方向   0：增大   1：减小
        /// </summary>
        public int nCNCAxisEncoderDirection = 0;



        /// <summary>
        /// 反向间隙    单位mm
        /// </summary>
        public double sCNCAxisBackLash = 0;

        /// <summary>
        /// pc通过da间接控制补偿相关参数，为平台运转不受影响，将原__MOVE补偿后续取消。
        /// </summary>
        public int sCNCAxisBacklashCycles = 10;

        #endregion

        #region 回零参数
        /// <summary>
        /// 回零方向   0：零方向   1：负方向
        /// </summary>
        public int nCNCAxisHomeDirection = 1;//

        /// <summary>
        /// 轴的回零后的位置   单位mm
        /// </summary>
        public double sCNCAxisHomedPostion = 0;//

        /// <summary>
        /// 轴绝对机械坐标的零点，如果设置参照点就有物理含义
        /// </summary>
        public double AbsHomePosOffset = 0;

        /// <summary>
        /// 完成编码器零点位置搜索后运行距离  单位mm
        /// </summary>
        public double sCNCAxisBackDistance = 0;//

        /// <summary>
        /// 回零搜索速度   单位mm/s
        /// </summary>
        public double sCNCAxisHomeSearchVel = 30;//

        /// <summary>
        /// 回零搜索到原点信号后再低速运行速度   单位mm/s
        /// </summary>
        public double sCNCAxisHomeLatchVel = 10;

        /// <summary>
        /// 轴运动至绝对零点最终速度
        /// </summary>
        public double sCNCAxisHomeFinalVel = 30;

        /// <summary>
        /// 碰到原点信号后退出打的偏置量
        /// </summary>
        public double sZeroBackSwitchShare = 0;

        /// <summary>
        /// 找边偏移量
        /// </summary>
        public double sVolatileHome = 0;

        /// <summary>
        /// 零点偏移量   脉冲数
        /// </summary>
        public double sCNCAxisHomeOffset = 0;//

        /// <summary>
        /// 零点信号逻辑  0：正向   1：反向
        /// </summary>
        public int nCNCAxisZeroSignalLogic = 0;//

        /// <summary>
        /// 回零的类型		0：1按键回零   1：3按键回零  2：光电开关  3：接近开关
        /// </summary>
        public int nCNCAxisHomeSignal = 0;//

        public int nCNCAxisHomeUseIndex = 0;

        /// <summary>
        /// 轴回零方式
        /// </summary>
        public int nAxisHomeMode = 0;
        #endregion


        /// <summary>
        /// 回零Index保护
        /// </summary>
        public int nCNCHomeProtect = 0;

        /// <summary>
        /// 回零Index保护允许反向转动
        /// </summary>
        public double sCNCAxisHomeingReverseRunMAX = 10;

        /// <summary>
        /// 回零Index保护允许转矩
        /// </summary>
        public double sCNCAxisHomeingMaxMoment = 1000;

        /// <summary>
        /// 反转编码器方向
        /// </summary>
        public bool bEncodeDirNegation = false;

        #region 回零导致复位界面显示轴归零的不能修改的坐标异常问题，专门设计解决
        /// <summary>
        /// 记录Home回零后的机械坐标显示值，用于reset后界面显示
        /// </summary>
        public double rollbackedCoordinateShow = 0;

        #endregion

        #region 自动运行参数
        /// <summary>
        /// 自动运行的最大速度    (单位mm/s)
        /// </summary> 
        public double sCNCAxisMaxVel = 1000;

        #region 动态自动运行参数
        /// <summary>
        /// 自动凹角切割减速加速度
        /// </summary> 
        public double sCNCAxisAutoAcc = 5000;

        /// <summary>
        /// 自动模式凸角切割减速加速度
        /// </summary> 
        public double sCNCAxisAutoDece = 5000;
        #endregion

        /// <summary>
        /// 自动运行的最大加速度  (单位mm/s^2)
        /// </summary> 
        public double sCNCAxisMaxAcc = 10000;

        /// <summary>
        /// 轴加减速过程中S曲线加速阶段的时间   单位ms
        /// </summary>
        public double sCNCAxisAccUpTime = 100;

        /// <summary>
        /// 轴加减速过程中S曲线匀速阶段的时间   单位ms
        /// </summary>
        public double sCNCAxisAccDownTime = 100;

        /// <summary>
        /// 轴加减速过程中S曲线减速加速阶段的时间   单位ms
        /// </summary>
        public double sCNCAxisDecUpTime = 100;

        /// <summary>
        /// 轴加减速过程中S曲线减速匀速阶段的时间   单位ms
        /// </summary>
        public double sCNCAxisDecDownTime = 100;

        /// <summary>
        /// 轴暂停的减速度   单位mm/s
        /// </summary>
        public double sCNCAxisPauseDeceleration = 10000;

        /// <summary>
        /// 轴暂停减速过程中S曲线减速加速阶段的时间  单位ms
        /// </summary>
        public double sCNCAxisPauseDecTime = 50;
        #endregion

        #region 点动速度
        /// <summary>
        /// 点动运行的慢速速度   (单位 mm/s)
        /// </summary>
        public double sCNCManualSlowSpeed = 200;

        /// <summary>
        /// 点动运行的快速速度  (单位 mm/s)
        /// </summary>
        public double sCNCAxisJogQuickVel = 500;
        #endregion

        #region G00速度
        /// <summary>
        /// 轴快速运动的G00速度   (单位mm/s)
        /// </summary>
        public double sCNCAxisG00Velocity = 500;

        /// <summary>
        /// G00空行程加速度
        /// </summary>
        public double sCNCAxisG00Acceleration = 5000;

        /// <summary>
        /// G00空行程加速度时间
        /// </summary>
        public double sCNCAxisG00AccTime = 100;

        /// <summary>
        /// G00超过固定距离加速度时间
        /// </summary>
        public double sCNCAxisG00AccTimeV2 = 5;

        /// <summary>
        /// G00空行程减速度时间
        /// </summary>
        public double sCNCAxisG00DecTime = 100;


        /// <summary>
        /// G00超过固定距离减速度时间
        /// </summary>
        public double sCNCAxisG00DecTimeV2 = 5;

        #endregion

        /// <summary>
        /// 轴的点动运行加速度   (单位mm/s^2)
        /// </summary>
        public double sCNCAxisJogAcc = 5000;

        /// <summary>
        /// 轴点动加速过程中S曲线加速阶段的时间   单位ms
        /// </summary>
        public double sCNCAxisJogAccTime = 200;

        /// <summary>
        /// 正向限位量   单位mm
        /// </summary>
        public double sCNCAxisMaxLimit = 1500;//

        /// <summary>
        /// 负向限位量   单位mm
        /// </summary>
        public double sCNCAxisMinLimit = 0;//

        /// <summary>
        /// 限位信号逻辑  0：正向   1：反向

        /// </summary>
        public int nCNCAxisLimitSignalLogic = 1;//

        /// <summary>
        /// 开启软限位 0 不开启
        /// </summary>
        public int nAxisOpenSoftwareLimit = 1;//

        /// <summary>
        /// 轴的使能准备类型  0：发送第1个位置指令使能  1：不使能
        /// </summary> 
        public int nCNCAxisEnableVelS = 2;//

        #region 回零顺序
        /// <summary>
        /// 轴回零顺序
        /// </summary>
        public int nCNCAxisHomeSequence = 0;
        #endregion

        #region 螺补
        /// <summary>
        /// 开启螺距补偿
        /// </summary>
        public bool bOpenPitchCompensation = false;

        /// <summary>
        /// 0:不启动螺距补偿机制 1：运行中动态补偿、2：运行中静态补偿
        /// </summary>
        public int nCompensationMode = 1;//

        /// <summary>
        /// 螺距补偿文件
        /// </summary>
        public string sCompenFilepath = "";

        /// <summary>
        /// 临时导入补偿文件路径
        /// </summary>
        public string sCompenFilepathTemp = "";
        #endregion

        #region 新平台
        /// <summary>
        /// 轴的ID  支持及其热插拔的unique ID
        /// </summary>
        public string sAxisID = "";

        /// <summary>
        /// 轴的单位转换比例系数
        /// </summary>
        public double sCNCAxisOutputScale = 0.001;//

        #endregion
    }
}
