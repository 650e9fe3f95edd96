/*
 * Carries one mouse event in a 3D view: four GeneralVector positions, the pressed button, integer
 * SystemX and SystemY, and a viewport-scaled point, all as plain settable members.
 */
using Geometry;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Instruments
{
    public class Mouse3DArgs : EventArgs
    {
        public GeneralVector XYZ_Point { get; set; }
        public GeneralVector XY_Point { get; set; }
        public GeneralVector YZ_Point { get; set; }
        public GeneralVector ZX_Point { get; set; }

        public MouseButtons Button { get; set; }

        public int SystemX = 0;
        public int SystemY = 0;

        public PointF ViewportScaledPoint { get; set; }
    }
}
