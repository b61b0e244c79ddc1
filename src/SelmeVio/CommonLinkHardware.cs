/*
 * Enumerations naming HMI versions, servo brands and machine axes, plus a one-method callback
 * interface for reacting to a configuration file being read.
 */
namespace SelmeVio
{
    public enum HmiVersionEnum
    {
        X1 = 1,//X1对应笔记本
        X2 = 2,//X2对应电脑主机，信号灯常亮
        X3 = 3,//X3对应X2机床硬件电脑，信号灯跳变
        X7 = 7,
    }

    /// <summary>
    /// Implementers are told through OnReadFile to reload their state after a file read.
    /// </summary>
    public interface ObserverReadFile
    {
        void OnReadFile();
    }
    public enum NameServoBrand
    {
        Y7 = 1,
        X3E = 2,
        CDHD = 3,
        ASDA = 4,
        DuanHui = 5,
        Parterny = 6,
        Panasonic = 7,
        Virtual = 8,
        Inovance = 9,
        LeadShine = 10,
        VEICHISD = 11,
        Moon = 12,
        UnSupport = 13,//Unknown
    }

    public enum NameAxis
    {
        X = 1,
        Y = 2,
        Y1 = 3,
        Z = 4,
        F = 5,
        C = 6,
        V = 7,
        B = 8,
        Unknown = 9,
    }
}
