/// <summary>
/// 断电断点信息
/// </summary>
public class PowerOFFBreakInfo
{
    public double CoordXPos = 0;
    public double CoordYPos = 0;
    public int OutlineNumber = 0;
    public int PiercingCount = 0;
    public double FindEdgeAngle = 0;
}
