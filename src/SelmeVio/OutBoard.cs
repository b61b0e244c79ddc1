using System.Xml.Serialization;
using System.Windows.Forms;
using EMLoggerOp;
using IniParser.Model;
namespace SelmeVio
{
    /// <summary>
    /// Values start at 1; default(HardBoardType) is 0, which names no member and differs from
    /// Unknown.
    /// </summary>
    public enum HardBoardType
    {
        EDS2000 = 1,//eds2000硬件(弃用)
        EDS2010 = 2,//eds2010硬件
        EDS2011 = 3,
        ServoDrive = 4,//伺服漏斗2021
        EIM1016 = 5,//2021耗材柜1016
        EIM1116 = 6,//2021耗材柜1116
        EIM2016 = 7,//2021摇臂2016
        EIM2116 = 8,//2021摇臂2116
        EIM3114 = 9,//2021分选机柜3114
        EIM3118 = 10,//2021分选机柜3118
        EIM4114 = 11,//2021漏斗4114
        EIM4118 = 12,//2021漏斗4118
        EIM5312 = 13,//2021负压机柜5312 new
        EIM5322 = 14,//2021负压机柜5322 new
        EIM88C1 = 15,//2021四通道温度排气风机采集板卡
        BM04K = 16,
        Unknown = 17,
    }
}
