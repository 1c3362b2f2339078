/*
 * Tests whether a 2D point lies inside, on, or outside a polygon, and holds a flat set of named
 * numeric and string values. PolygonHelper first measures the point's perpendicular distance to
 * each closed edge through dist, which calls intersect, and reports the boundary when any distance
 * is under the tolerance. Otherwise it rejects points outside the vertex bounding box and counts
 * how many edges a long ray from the point crosses, with an odd count meaning inside. intersect
 * may write the shared mIntersect field, and dist then overwrites it with an offset, so its value
 * depends on the last call. MitarenGlobalVar has no logic: each property reads and writes one
 * private field.
 */
using System;
using System.Collections.Generic;

namespace SyneMex.Common
{
    /// <summary>
    /// 点,线,面关系,判断
    /// </summary>
    public class PolygonHelper
    {
        /// <summary>
        /// 线面相交的点
        /// </summary>
        public Vector mIntersect;

        /// <summary>
        /// 多边形节点坐标
        /// </summary>
        public List<Vector> mInnerVectors;

        /// <summary>
        /// Leaves mInnerVectors null, so insidePolygon(point) throws a NullReferenceException until
        /// the field is set.
        /// </summary>
        public PolygonHelper() { }

        public PolygonHelper(List<Vector> polyCoords)
        {
            // Keeps the caller's list itself, not a copy, so later changes to that list change the
            // polygon being tested.
            this.mInnerVectors = polyCoords;
        }

        /// <summary>
        /// 点在多边形内?
        /// </summary>
        /// <param name="point">点坐标</param>
        /// <returns></returns>
        public bool insidePolygon(Vector point)
        {
            return insidePolygon(point, mInnerVectors);
        }

        /// <summary>
        /// 判断点VECTOR 在 多边形 polygonCoordinates 内?
        /// 包含边界...
        ///    -1  外面外面外面外面外面外面外面...
        ///     0  在边界或顶点上
        ///     1  里面里面里面里面里面里面里面...
        /// </summary>
        /// <param name="point"></param>
        /// <param name="polygonCoordinates"></param>
        /// <returns></returns>
        public bool insidePolygon(Vector point, List<Vector> polygonCoordinates)
        {
            // The same tolerance bounds the edge parameters in intersect and the boundary distance
            // in inside.
            double eps = 1.0E-10;
            // Boundary (0) and inside (1) both give true, so points on edges or vertices count as
            // inside.
            return 0 <= inside(point, polygonCoordinates, eps);
        }

        /// <summary>
        /// Each helper returns a new Vector and leaves its arguments unchanged.
        /// </summary>
        public Vector vSub(Vector a, Vector b)
        {
            Vector v = new Vector();
            v.x = a.x - b.x;
            v.y = a.y - b.y;
            return v;
        }
        public Vector vAdd(Vector a, Vector b)
        {
            Vector v = new Vector();
            v.x = a.x + b.x;
            v.y = a.y + b.y;
            return v;
        }
        public double vDot(Vector a, Vector b)
        {
            return a.x * b.x + a.y * b.y;
        }
        /// <summary>
        /// Z part of the 3D cross product: positive when b turns counterclockwise from a, and zero
        /// when they are parallel; for example, (1,0) x (0,1) = 1.
        /// </summary>
        public double vCross(Vector a, Vector b)
        {
            return a.x * b.y - a.y * b.x;
        }
        /// <summary>
        /// 向量平移,a + s * b
        /// </summary>
        /// <param name="a"></param>
        /// <param name="s"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public Vector vMAdd(Vector a, double s, Vector b)
        {
            Vector v = new Vector();
            v.x = a.x + s * b.x;
            v.y = a.y + s * b.y;
            return v;
        }

        /// <summary>
        /// 线面相交
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="x1"></param>
        /// <param name="y0"></param>
        /// <param name="y1"></param>
        /// <param name="tol"></param>
        /// <param name="sect"></param>
        /// <returns></returns>
        public int intersect(Vector x0, Vector x1, Vector y0, Vector y1, double tol, bool sect)
        {
            // x0→x1 is the probe segment and y0→y1 the polygon edge, each taken as a direction
            // from its start point.
            Vector snext = vSub(x1, x0);
            Vector enext = vSub(y1, y0);

            double denom = vCross(enext, snext);
            // A zero-length probe or edge also gives zero here, so it is reported like a parallel
            // pair.
            if (denom == 0)
            { // edges are parallel
                return 0;
            }

            // This is the parameter t along y0→y1, found by solving y0 + t·e = x0 + s·d and
            // crossing both sides with d. For example, x0=(0,0), x1=(2,0), y0=(1,-1), y1=(1,1)
            // gives d=(2,0), e=(0,2), denom=-4, t=(0-2)/-4=0.5, and the meeting point (1,0).
            double next = (this.vCross(x0, snext) - this.vCross(y0, snext)) / denom;
            if (sect)
            {
                // Written before the range checks, so it holds where the two infinite lines meet
                // even when -1 or 0 is returned.
                this.mIntersect = this.vMAdd(y0, next, enext);
            }

            if (next < -tol || next > 1 + tol)
            { // intersection is outside the extends of "e"
                return -1;
            }

            // This returns 0 before the probe position is checked, so a line touching an edge's
            // end gives 0 even if it meets it beyond x0 or x1.
            if (next < tol || next > 1 - tol)
            { // edges intersect at an end point
                return 0;
            }

            // Position along x0->x1. In the example above it is (0-(-2))/4=0.5. It uses the
            // same tolerance as the edge test.
            next = (this.vCross(x0, enext) - this.vCross(y0, enext)) / denom;

            // Only this range decides between 1 and -1; positions within tol outside the probe's
            // ends still count as a crossing.
            if (next < -tol || next > 1 + tol)
            { // segments don't intersect in the point as we have just computed it
                return -1;
            }
            else return 1;
        }

        /// <summary>
        /// A - 点VECTOR 到 多边形 node, node1 线段 的最短距离...
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y0"></param>
        /// <param name="y1"></param>
        /// <param name="tol"></param>
        /// <returns></returns>
        private double dist(Vector x, Vector y0, Vector y1, double tol)
        {
            Vector d0 = this.vSub(y1, y0);
            Vector d = new Vector(); // line drawn from x perpendicular to segment y1y0.
            // Adds d0 turned a quarter clockwise, (d0.y, -d0.x), so x→d has the edge's length. It
            // points toward the edge only from the left side as seen from y0 to y1. From the right
            // side, or from farther away than the edge's length, the position along x→d falls out
            // of range and intersect gives -1.
            d.x = x.x + d0.y;
            d.y = x.y - d0.x;
            // For example, y0=(0,0), y1=(4,0), x=(1,2) gives d=(1,-2), a hit at t=0.25 and s=0.5,
            // the foot (1,0), and a distance of 2.
            int b = this.intersect(x, d, y0, y1, tol, true);

            if (b == -1)
            { // no intersection? return max value
                // Also returned when the foot of the perpendicular falls outside the edge, so such
                // edges never flag the boundary.
                return double.MaxValue;
            }
            // Overwrites the shared field with the offset from x to the foot, not the foot itself.
            this.mIntersect = this.vSub(this.mIntersect, x);

            return Math.Sqrt(this.vDot(this.mIntersect, this.mIntersect));
        }

        /// <summary>
        /// 判断点是否在多边形内的算法
        /// </summary>
        /// <param name="v">一个矩形左上角点的坐标点</param>
        /// <param name="vectors">顶点数组坐标point[n个点][x与y的坐标]</param>
        /// <param name="tol"></param>
        /// <returns></returns>
        public int inside(Vector v, List<Vector> vectors, double tol)
        {
            int i, n, m;
            double d, minx, maxx, miny, maxy;
            Vector v2;
            // A new Random on each call picks the ray, so the same input may be tested along
            // different rays.
            Random rd = new Random();

            for (n = 0; n < vectors.Count; n++)
            { // loop for our node!!
                // Wraps the last vertex back to the first so the closing edge is included.
                m = (n + 1) % vectors.Count;
                d = this.dist(v, vectors[n], vectors[m], tol);

                // Any edge within tol ends the test at once with 0, and the ray count below is
                // never reached.
                if (d < tol)
                {
                    return 0; // the point is on the boundary, we quit..
                }

            }


            // no matching sides? move on to see if the point is inside the shape then.
            minx = maxx = vectors[0].x;
            // Seeds the y bounds from the second vertex. The loop below visits every vertex, so
            // the final bounds cover the full range. An empty list fails at vectors[0] above, and
            // a single vertex fails here.
            miny = maxy = vectors[1].y;

            for (n = 0; n < vectors.Count; n++)
            { // select limits....
                v2 = vectors[n];
                if (v2.x > maxx)
                {
                    maxx = v2.x;
                }
                if (v2.x < minx)
                {
                    minx = v2.x;
                }
                if (v2.y > maxy)
                {
                    maxy = v2.y;
                }
                if (v2.y < miny)
                {
                    miny = v2.y;
                }
            }

            // A point outside the bounding box cannot be inside the polygon, so no ray is cast.
            if (v.x < minx || v.x > maxx || v.y < miny || v.y > maxy)
            {
                return -1;
            }
            maxx -= minx; // set our 'random' points attributes...
            maxx *= 2;   // note: the smaller to range of the points, the less accurate our test will be. doesn't usually matter.
            maxy -= miny;
            maxy *= 2;
            // maxx now holds 2·width + 2·height, a length beyond both box sides; for example, a 4
            // by 2 box gives 8 + 4 = 12.
            maxx += maxy;// expanded


            // create a point to test at...
            Vector u = new Vector();


            while (true)
            {
                i = 0;
                // Next(0, 9999) yields 0 to 9998, so rx and ry lie in [0, 0.9998] and each offset
                // factor 1 + r/2 lies in [1, 1.4999].
                double rx = rd.Next(0, 9999) / 10000.0;
                double ry = rd.Next(0, 9999) / 10000.0;
                // Both offsets are positive and at least maxx, so u lies past the box's upper x
                // and y bounds and the ray v→u exits the polygon.
                u.x = v.x + (1 + rx / 2) * maxx;
                u.y = v.y + (1 + ry / 2) * maxx;

                for (n = 0; n < vectors.Count; n++)
                { // count how many lines we intersect with...
                    m = (n + 1) % vectors.Count;
                    d = this.intersect(v, u, vectors[n], vectors[m], tol, false);

                    // Crossings at an edge's end and parallel edges return 0 and are not counted.
                    if (d == 1)
                    { // increment our counter if we intersect.
                        ++i;
                    }
                }

                // The for loop always ends with n equal to vectors.Count, so the while body runs
                // once and a single random ray decides the result.
                if (n == vectors.Count)
                {
                    break;
                }
            }
            // For example, one crossing gives 1 and two crossings give -1.
            return (i & 1) == 1 ? 1 : -1;  // if we're odd - we're inside, if even, outside....
        }
    }


    /// <summary>
    /// Each property gets and sets one private field with no checks, so doubles read 0 and strings
    /// read null until assigned.
    /// </summary>
    public class MitarenGlobalVar
    {
        /// <summary>
        /// A public field with no property, unlike the other members.
        /// </summary>
        public string s13;
        public double TC
        {
            get { return _TC; }
            set { _TC = value; }
        }
        public double PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public double VC
        {
            get { return _VC; }
            set { _VC = value; }
        }
        public double TTB
        {
            get { return _TTB; }
            set { _TTB = value; }
        }
        public double MW
        {
            get { return _MW; }
            set { _MW = value; }
        }
        public double evaporation_temperature
        {
            get { return _evaporation_temperature; }
            set { _evaporation_temperature = value; }
        }
        public double superheat
        {
            get { return _superheat; }
            set { _superheat = value; }
        }
        public string strSpecificVolume	
        {
            get { return _strSpecificVolume; }
            set { _strSpecificVolume = value; }
        }

        public double A2
        {
            get { return _A2; }
            set { _A2 = value; }
        }
        public double A3
        {
            get { return _A3; }
            set { _A3 = value; }
        }
        public double A4
        {
            get { return _A4; }
            set { _A4 = value; }
        }
        public double A5
        {
            get { return _A5; }
            set { _A5 = value; }
        }

        public double B2
        {
            get { return _B2; }
            set { _B2 = value; }
        }
        public double B3
        {
            get { return _B3; }
            set { _B3 = value; }
        }
        public double B4
        {
            get { return _B4; }
            set { _B4 = value; }
        }
        public double B5
        {
            get { return _B5; }
            set { _B5 = value; }
        }
        public double C2
        {
            get { return _C2; }
            set { _C2 = value; }
        }
        public double C3
        {
            get { return _C3; }
            set { _C3 = value; }
        }
        public double C4
        {
            get { return _C4; }
            set { _C4 = value; }
        }
        public double C5
        {
            get { return _C5; }
            set { _C5 = value; }
        }
        public double B
        {
            get { return _B; }
            set { _B = value; }
        }
        public double T
        {
            get { return _T; }
            set { _T = value; }
        }
        public double P
        {
            get { return _P; }
            set { _P = value; }
        }
        public double V
        {
            get { return _V; }
            set { _V = value; }
        }
        public string threecool
        {
            get { return _threecool; }
            set { _threecool = value; }
        }
        public double CPA
        {
            get { return _CPA; }
            set { _CPA = value; }
        }
        public double CPB
        {
            get { return _CPB; }
            set { _CPB = value; }
        }
        public double CPC
        {
            get { return _CPC; }
            set { _CPC = value; }
        }
        public double CPD
        {
            get { return _CPD; }
            set { _CPD = value; }
        }
        public double HH0
        {
            get { return _HH0; }
            set { _HH0 = value; }
        }
        public double SS0
        {
            get { return _SS0; }
            set { _SS0 = value; }
        }
        #region cool star
        public double Tr
        {
            get { return _Tr; }
            set { _Tr = value; }
        }

        public double HT
        {
            get { return _HT; }
            set { _HT = value; }
        }
        public double ST
        {
            get { return _ST; }
            set { _ST = value; }
        }
        public double T1
        {
            get { return _T1; }
            set { _T1 = value; }
        }
        public double T3
        {
            get { return _T3; }
            set { _T3 = value; }
        }
        public double P1
        {
            get { return _P1; }
            set { _P1 = value; }
        }
        public double P3
        {
            get { return _P3; }
            set { _P3 = value; }
        }
        public double H1
        {
            get { return _H1; }
            set { _H1 = value; }
        }
        public double H3
        {
            get { return _H3; }
            set { _H3 = value; }
        }
        public double H4
        {
            get { return _H4; }
            set { _H4 = value; }
        }
        public double QS
        {
            get { return _QS; }
            set { _QS = value; }
        }
        #endregion

        #region Priveza
        public double a0
        {
            get { return _a0; }
            set { _a0 = value; }
        }
        public double a1
        {
            get { return _a1; }
            set { _a1 = value; }
        }
        public double a2
        {
            get { return _a2; }
            set { _a2 = value; }
        }
        public double a3
        {
            get { return _a3; }
            set { _a3 = value; }
        }
        public double a4
        {
            get { return _a4; }
            set { _a4 = value; }
        }
        public double a5
        {
            get { return _a5; }
            set { _a5 = value; }
        }
        public double Rs
        {
            get { return _Rs; }
            set { _Rs = value; }
        }
        public double TM
        {
            get { return _TM; }
            set { _TM = value; }
        }
        #endregion
        /// <summary>
        /// Backing fields for the properties above, one per property, each named after its property
        /// with a leading underscore.
        /// </summary>
        private double _TC;
        private double _PC;
        private double _VC;
        private double _TTB;
        private double _MW;
        private double _evaporation_temperature;
        private double _superheat;
        string _strSpecificVolume;

        private double _A2;
        private double _A3;
        private double _A4;
        private double _A5;
        private double _B2;
        private double _B3;
        private double _B4;
        private double _B5;
        private double _C2;
        private double _C3;
        private double _C4;
        private double _C5;
        private double _B;

        private double _T;
        private double _P;
        private double _V;
        private string _threecool;
        private double _CPA;
        private double _CPB;
        private double _CPC;
        private double _CPD;
        private double _HH0;
        private double _SS0;

        #region COOL STAR
        //温度
        private double _Tr;
        private double _HT;
        private double _ST;
        private double _T1;
        private double _T3;
        private double _P1;
        private double _P3;
        private double _H1;
        private double _H3;
        private double _H4;
        private double _QS;
        private double _a0;
        private double _a1;
        private double _a2;
        private double _a3;
        private double _a4;
        private double _a5;
        private double _Rs;
        private double _TM;
        #endregion
    }
}
