/*
 * Holds eleven X/Y coordinate slots and a current index.
 */
using EMLoggerOp;
using EMUtils;


namespace SelmeVio
{
    public class CoordinatePosPar
    {
        public double[] XPos = new double[11];
        public double[] YPos = new double[11];
        public int CurCorIdx = 0;
    }
}
