namespace SelmeVio
{
    /// <summary>
    /// 限位信号逻辑(与DownParameter_CNC.GetLimitLogic一致)
    /// </summary>
    public enum LimitSignalLogic
    {
        BothNormalOpen = 0,//正负限位都常开
        BothNormalClose = 1,//正负限位都常闭
        PositiveCloseNegativeOpen = 2,//正限位常闭，负限位常开
        PositiveOpenNegativeClose = 3,//正限位常开，负限位常闭
    }

    /// <summary>
    /// 回零方向
    /// </summary>
    public enum HomeDirection
    {
        Postive = 0,//正向
    }
}
