/*
 * Describes one linked I/O point, with its names, pin, listen address, slave number and PLC
 * variable index, and enumerates the I/O types it can be.
 */
namespace SelmeVio
{
    public struct Data
    {
        public string strChinese;
        public string strEnglish;
        public string strGlobPin;
        public string listenPinAddress;
        public LinkIOTypeEmParaDLL IOType;
        public int nSlaveNum;
        public string PLCVarIndex;
    }

    /// <summary>
    /// Values 0 to 5 are PLC-side types and 6 to 11 their hardware counterparts.
    /// </summary>
    public enum LinkIOTypeEmParaDLL
    {
        DIn_PLC = 0,
        DOut_PLC = 1,
        AIn_PLC = 2,
        AOut_PLC = 3,
        PWMDuty_PLC = 4, //PLC精密PWM占空比
        PWMFreq_PLC = 5, //PLC精密PWM频率
        DIn_HD = 6,
        DOut_HD = 7,
        AIn_HD = 8,
        AOut_HD = 9,
        PWMDuty_HD = 10, //硬件普通PWM占空比
        PWMFreq_HD = 11, //硬件普通PWM频率
        AxisMain = 12,
        AxisAux = 13,
        HeightSensor = 14,
        Default = 15
    }
}
