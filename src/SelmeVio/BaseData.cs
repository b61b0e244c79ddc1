/*
 * Holds the IO points of one hardware board, sorted by kind into separate lists; the tests show a
 * main and an auxiliary axis both landing in AXIS.
 */
using System.Collections.Generic;

namespace SelmeVio
{
    /// <summary>
    /// 一块硬件板卡的IO数据(由IOVar.xml转换而来)
    /// </summary>
    public class BaseData
    {
        public HardBoardType hardBoardType;

        public bool bEds300ModuleName = false;

        public List<Data> DI = new List<Data>();
        public List<Data> DO = new List<Data>();
        public List<Data> AI = new List<Data>();
        public List<Data> AO = new List<Data>();
        public List<Data> PwmDuty = new List<Data>();
        public List<Data> PwmFreq = new List<Data>();
        public List<Data> AXIS = new List<Data>();
    }
}
