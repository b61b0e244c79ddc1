/*
 * Writes the small-circle and small-arc speed limit tables into the SMALL_CIRCLE_LIMIT and
 * SMALL_ARC_LIMIT sections, both with the same layout.
 */
using SelmeVio.FileOp;

namespace SelmeVio.WriteINI
{
    public class DownParameter_CircleArcLimit
    {
        /// <summary>
        /// 写小圆和小圆弧的限速参数
        /// </summary>
        public static void WriteIniFile(ref SmallCircleLimit circle, ref SmallCircleLimit arc)
        {
            WriteLimit("SMALL_CIRCLE_LIMIT", circle);
            WriteLimit("SMALL_ARC_LIMIT", arc);
        }

        private static void WriteLimit(string key, SmallCircleLimit limit)
        {
            // ENABLE is stored as 1 or 0, not as True/False.
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "ENABLE", limit.bEnable ? "1" : "0");
            // COUNT comes from list_Radius alone, so list_MaxVel needs at least as many entries or
            // list_MaxVel[i] throws; radii {5,10} with speeds {80,150} give COUNT=2, RADIUS_1=10,
            // MAX_VELOCITY_1=150.
            CNCNCIniFileWriteManager.IniWriteCNCValue(key, "COUNT", limit.list_Radius.Count.ToString());
            for (int i = 0; i < limit.list_Radius.Count; i++)
            {
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "RADIUS_" + i, limit.list_Radius[i]);
                CNCNCIniFileWriteManager.IniWriteCNCValue(key, "MAX_VELOCITY_" + i, limit.list_MaxVel[i]);
            }
        }
    }
}
