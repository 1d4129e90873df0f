/*
 * Holds one point's x, y and z coordinates as mutable doubles.
 */
using System.Windows.Forms;

namespace Plot3D
{
    public struct Point3D
    {
        public double x;
        public double y;
        public double z;

        public Point3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
