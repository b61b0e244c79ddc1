namespace SelmeVio
{
    /// <summary>
    /// 调焦方式(PLCParameter.nFZoomControltypeV2)
    /// </summary>
    public enum FocusType
    {
        Manual = 0,//手动调焦
        CutheadAnalog = 2,//激光头数模调焦
        HardwareCard = 3,//硬件电子卡
        DigitalServoAbsolute = 4,//数字伺服绝对
        MultiModelCuthead = 9,//多型号激光头
        ElectronicCard = 10,//电子卡
        BSKE = 12,//BSKE
        InovanceCNServo = 13,//汇川CN伺服
    }

    /// <summary>
    /// 调高传感器类型(PLCParameter.nHeightSensorType)
    /// </summary>
    public enum HeightSensorType
    {
        EDS88C1 = 1,
        Prester = 2,//普雷
    }
}
