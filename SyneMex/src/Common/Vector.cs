/*
 * Mutable 2-D point with public x and y; the parameterless constructor leaves both at 0.
 */
namespace SyneMex.Common
{
    /// <summary>
    /// 二维点(向量), PolygonHelper 与工况范围判断使用
    /// </summary>
    public class Vector
    {
        public double x;
        public double y;

        public Vector()
        {
        }

        public Vector(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
