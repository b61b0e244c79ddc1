namespace SelmeVio
{
    /// <summary>
    /// 通用参数
    /// </summary>
    public class CommonParamter
    {

        /// <summary>
        /// 启动的龙门轴数量
        /// </summary>
        public int nGantryAxisOpen = 1;

        /// <summary>
        /// 一个CNC轴几个控制kenie6
        /// </summary>
        public int nCncAxisCount = 3;//

        /// <summary>
        /// 回扎速度
        /// </summary>
        public double sBacksetPointSpeed = 40;

        /// <summary>
        /// 拐角速度变化系数   1速度差乘以系数小于1，乘以系数大于1,此系数仅用于不含圆弧的拐角处
        /// </summary>
        public double dCornerVelCoefficient = 1;

        /// <summary>
        /// 拐角速度变化系数
        /// </summary>
        public double dCornerVelCoefficientV2 = 0.1;

        /// <summary>
        /// 圆弧参数修正系数
        /// </summary>
        public double dArcVelCoefficient = 1;

        /// <summary>
        /// 圆弧参数修正系数
        /// </summary>
        public double dArcVelCoefficientV2 = 0.05;


        /// <summary>
        /// 前瞻参数
        /// </summary>
        public int nFilterLevel = 1;

        /// <summary>
        /// 平滑滤波
        /// </summary>
        public int nAutoEnableVelSType = 3;

        /// <summary>
        /// FIR滤波
        /// </summary>
        public double dFIR_VEL = 20;

        /// <summary>
        /// FIR滤波延时时间
        /// </summary>
        public double dFIR_DELAY = 30;

        /// <summary>
        /// Gantry轴跟随误差
        /// </summary>
        public double sCNCGantryFollowError = 10;

        /// <summary>
        /// Gantry轴方向一致
        /// </summary>
        public int nCNCGantrySameDir = 0;

        /// <summary>
        /// Gantry轴允许跟随误差的时间
        /// </summary>
        public double dAllowGantryFollowErrorTime = 0;

        /// <summary>
        /// 寻的位置偏差阈值
        /// </summary>
        public double dStopPosErrorSet = 1;

        /// <summary>
        /// 反转Gantry Slave1轴方向
        /// </summary>
        public bool bSlaveY1EncodeDirNegation = false;

        /// <summary>
        /// XY轴参数联动模式，0:从轴参数==主轴参数,1:从轴参数=-1*主轴参数
        /// </summary>
        public int nXYParaSynType = 0;

        /// <summary>
        /// 默认xy轴限位逻辑，0:正常，1:反向(因电气调改，矩喷肼丝机用到该参数)
        /// </summary>
        public int nXYLimitLogicDefault = 0;

        /// <summary>
        /// 滤波系数 前瞻 sCNCAxisAuxiMoveSpeedLimit
        /// </summary>
        public int nFilter = 20;

        /// <summary>
        /// 滤波系数 前瞻速度自动计算
        /// </summary>
        public int nFilterV2 = 5;

        /// <summary>
        /// 被按住，前瞻预读插补段数
        /// </summary>
        public short nSlavesNum = 0;

        /// <summary>
        /// 反光等待时间
        /// </summary>
        public double PowerDalay = 2000;

        /// <summary>
        /// 整平寻片的速度
        /// </summary>
        public double dCalibrationVelocity = 2;

        /// <summary>
        /// 磨头接触到工件的Z轴位置
        /// </summary>
        public double dZActPos = -10;
    }
}
