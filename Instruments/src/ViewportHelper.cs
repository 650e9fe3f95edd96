/*
 * Sets up a trackball-controlled OpenGL camera, draws reference geometry and maps mouse positions
 * back into world space. BeginRendering builds the projection (perspective, then pan) and the
 * modelview (look-at, then accumulated trackball rotation), saves that modelview, and pushes the
 * matrix stack; EndRendering pops it and, in selection mode, returns the nearest named hit.
 * TrackBall turns two scaled mouse points into a rotation that the next BeginRendering folds into
 * the accumulated matrix. MouseSpacePoint relies on the modelview saved by the last
 * BeginRendering, so it must run after one. DrawBaseGrid, DrawCone and DrawSphere only emit
 * immediate-mode geometry.
 */
using System;
using System.Drawing;
using System.Linq;
using Geometry;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Instruments
{
    internal class ViewportHelper
    {
        /// <summary>
        /// The base grid spans -100 to 100 on both X and Y.
        /// </summary>
        private const int GridPlaneWidth = 100;
        /// <summary>
        /// Look-at target used by BeginRendering; starts at the origin.
        /// </summary>
        public Geometry.GeneralVector CameraTarget = GeneralVector.Cartesian(0, 0, 0);
        /// <summary>
        /// Running product of every trackball rotation applied so far; only ResetCamera sets it
        /// back to identity.
        /// </summary>
        private Matrix4d LastTrackballMatrix;
        /// <summary>
        /// Modelview read back from GL at the end of BeginRendering; MouseSpacePoint unprojects
        /// with it and CameraMatrix exposes it.
        /// </summary>
        private Matrix4d ModelViewCameraMatrix;
        private uint[] SelectBuffer;
        /// <summary>
        /// Pan offsets are multiplied into the projection after the perspective, so they shift the
        /// image in clip space rather than moving the camera; ResetCamera sets them to -100 and 0.
        /// </summary>
        public double pan_x;
        public double pan_y;

        public ViewportHelper()
        {
            ResetCamera();
        }

        /// <summary>
        /// Gets the camera position in the world
        /// </summary>
        public GeneralVector CameraPoint { get; set; }
        /// <summary>
        /// The height of the viewport in pixels
        /// </summary>
        public Int32 Height { get; set; }
        /// <summary>
        /// The width of the viewport in pixels
        /// </summary>
        public Int32 Width { get; set; }
        /// <summary>
        /// Gets / sets the current trackball rotation
        /// </summary>
        public Quaterniond Rotation { get; set; }

        public Matrix4d CameraMatrix
        {
            get { return ModelViewCameraMatrix; }
        }

        /// <summary>
        /// Reset the camera, resetting to a world size of X(-100 -> 100), Y(-100 -> 100)
        /// </summary>
        public void ResetCamera()
        {
            // Also clears the accumulated trackball matrix and any pending rotation, so the view
            // returns fully to its start.
            this.CameraPoint = GeneralVector.Cartesian(0, 0, 250);
            this.CameraPoint.CoordinateSystem = CoordinateSystems.SphericalCoordinates;
            pan_x = -100;
            pan_y = 0;
            Rotation = Quaterniond.Identity;
            LastTrackballMatrix = Matrix4d.Identity;
        }

        /// <summary>
        /// Trackball radius in scaled viewport units, where the viewport spans -1 to 1 on each
        /// axis.
        /// </summary>
        public double TRACKBALLSIZE
        {
            get { return 0.6; }
        }

        /// <summary>
        /// Gives the z height for a trackball point: on the sphere of radius r while d is below
        /// r/√2, otherwise on the hyperbola z = r²/(2d). Both give r/√2 at the boundary, so the
        /// surface is continuous. With r = 0.6: d = 0 gives 0.6, d ≈ 0.424 gives ≈ 0.424, d = 1
        /// gives 0.18.
        /// </summary>
        public double ProjectToTheCameraSphere(double x, double y)
        {
            double d, t, z;
            double radius = TRACKBALLSIZE;

            d = Math.Sqrt(x * x + y * y);
            if (d < radius * 0.70710678118654752440)
                z = Math.Sqrt(radius * radius - d * d);
            else
            {
                t = radius / 1.41421356237309504880;
                z = t * t / d;
            }
            return z;
        }

        /// <summary>
        /// Maps pixels to the -1..1 range with Y flipped, so up is positive. With Width 800 and
        /// Height 600, pixel (400, 150) becomes (0, 0.5). Width and Height must be nonzero.
        /// </summary>
        public PointF MousePointToScaledViewportPoint(Point p)
        {
            float px = 2f * p.X / this.Width - 1.0f;
            float py = 1.0f - 2f * p.Y / this.Height;
            var mousePoint = new PointF(px, py);
            return mousePoint;
        }

        /// <summary>
        /// Lifts both points onto the trackball surface and rotates about their cross product. The
        /// angle comes from the chord length: e = |v1 - v2| / (2r), clamped to [-1, 1], phi =
        /// 2·asin(e). The quaternion is (axis·sin(phi/2), cos(phi/2)). Equal points return
        /// identity, which also keeps a zero cross product from being normalized.
        /// </summary>
        public Quaterniond TrackBall(PointF p1, PointF p2)
        {
            if (p1.Equals(p2))
                return Quaterniond.Identity;

            Vector3d v1, v2;
            v1 = new Vector3d(p1.X, p1.Y, ProjectToTheCameraSphere(p1.X, p1.Y));
            v2 = new Vector3d(p2.X, p2.Y, ProjectToTheCameraSphere(p2.X, p2.Y));

            //secondarily, we want to calculate the angle between the z axis and p1, p2
            Vector3d axis = Vector3d.Cross(v1, v2);
            Vector3d t = Vector3d.Subtract(v1, v2);
            // Clamping keeps Asin in its domain when the drag is longer than the trackball
            // diameter, which limits phi to at most π.
            double e = t.Length / (2d * TRACKBALLSIZE);
            if (e > 1)
                e = 1;
            if (e < -1)
                e = -1;

            double phi = 2d * Math.Asin(e);
            axis.Normalize();

            double x = axis.X * Math.Sin(phi / 2d);
            double y = axis.Y * Math.Sin(phi / 2d);
            double z = axis.Z * Math.Sin(phi / 2d);
            double w = Math.Cos(phi / 2d);

            Quaterniond rotation = new Quaterniond(x, y, z, w);
            return rotation;
        }

        /// <summary>
        /// Maps one unit to one pixel, with the origin at the bottom-left and depth from -1000 to
        /// 2000, for overlays drawn in window coordinates.
        /// </summary>
        public void SetupOrthogonalViewport()
        {
            int width = this.Width;
            int height = this.Height;
            float aspectRatio = (float) width/(float) height;
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.Ortho(0, width, 0, height, -1000, 2000);
            GL.Viewport(0, 0, width, height);
        }

        /// <summary>
        /// Perspective with a 30° vertical field of view, near plane 1 and far plane 2000; the
        /// aspect ratio comes from Width and Height.
        /// </summary>
        public Matrix4d PerspectiveField
        {
            get
            {
                double aspectRatio = (double) Width/(double) Height;
                return Matrix4d.CreatePerspectiveFieldOfView((float) (30 * (Math.PI/180f)), aspectRatio, 1, 2000);
            }
        }

        /// <summary>
        /// Must be paired with EndRendering, which pops the matrix pushed at the end here.
        /// </summary>
        public void BeginRendering()
        {
            GL.Viewport(0, 0, Width, Height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();

            Matrix4d perspectiveField = PerspectiveField;
            GL.MultMatrix(ref perspectiveField);

            Matrix4 pan = Matrix4.CreateTranslation((float) pan_x, (float) pan_y, 0);
            GL.MultMatrix(ref pan);

            GL.MatrixMode(MatrixMode.Modelview);


            GeneralVector cartesianCameraPoint = CameraPoint.ClonePoint(CoordinateSystems.CartesianCoordinates);
            Matrix4d LookAt = Matrix4d.LookAt(cartesianCameraPoint.X1, cartesianCameraPoint.X2, cartesianCameraPoint.X3,
                                              CameraTarget.X1, CameraTarget.X2, CameraTarget.X3, 0, 1, 0);
            // The pending Rotation is applied once, then cleared below, so each drag increment is
            // accumulated exactly one time.
            LastTrackballMatrix = Matrix4d.Mult(LastTrackballMatrix, Matrix4d.Rotate(Rotation));
            GL.LoadMatrix(ref LookAt);
            GL.MultMatrix(ref LastTrackballMatrix);
            GL.GetDouble(GetPName.ModelviewMatrix, out ModelViewCameraMatrix);

            // CameraPoint is replaced by the negated translation row of the read-back modelview,
            // converted to spherical form; the next frame's look-at starts from this value.
            this.CameraPoint =
                GeneralVector.Cartesian(-ModelViewCameraMatrix.M41, -ModelViewCameraMatrix.M42,
                                        -ModelViewCameraMatrix.M43).ClonePoint(CoordinateSystems.SphericalCoordinates);
            this.Rotation = Quaterniond.Identity;


            GL.Light(LightName.Light1, LightParameter.Ambient, Color4.White);
            GL.Light(LightName.Light1, LightParameter.Diffuse, Color4.White);
            GL.Light(LightName.Light1, LightParameter.Specular, Color4.White);

            GL.Light(LightName.Light0, LightParameter.Ambient, Color4.White);
            GL.Light(LightName.Light0, LightParameter.Diffuse, Color4.White);
            GL.Light(LightName.Light0, LightParameter.Specular, Color4.White);

            GL.Light(LightName.Light0, LightParameter.Position, new OpenTK.Vector4(0, 0, -500, 1));
            GL.Light(LightName.Light1, LightParameter.Position, new OpenTK.Vector4(0, -500, 500, 1));

            // Gives the caller's scene a copy of the camera modelview to change freely until
            // EndRendering restores it.
            GL.PushMatrix();
        }

        /// <summary>
        /// Returns -1 unless selection is on and at least one hit carries names; otherwise it
        /// returns the first name of the hit with the smallest minimum depth.
        /// </summary>
        public Int32 EndRendering(bool selection = false)
        {
            /*
             * Finish rendering
             */
            GL.PopMatrix();

            int name = -1;

            /*
             * If selection mode is turned on, figure out if we have selected anything
             */
            if (selection)
            {
                // In OpenGL, switching back to render mode returns how many hit records the
                // selection pass wrote.
                int hits = GL.RenderMode(RenderingMode.Render);

                uint minMinDepth = UInt32.MaxValue;

                var records = HitRecord.ConstructHitRecords(hits, SelectBuffer);
                // Hits without names are dropped before sorting by depth, so an unnamed nearer hit
                // cannot win.
                var filteredRecords = records.Where(r => r.Names != null).OrderBy(r => r.MinimumDepth);
                if(filteredRecords.Count() > 0)
                    name = (int)filteredRecords.First().Names[0];
                
                for (int i = 0; i < hits; i++)
                {
                    uint minDepth = SelectBuffer[(i*4)+1];

                    if(minMinDepth >= minDepth)
                    {
                        minMinDepth = minDepth;
                        uint numberOfNames = SelectBuffer[(i*4)+3];
                    }
                }
                
                // Leaves the projection as the plain perspective matrix after the selection pass.
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadIdentity();
                Matrix4d perspectiveField = PerspectiveField;
                GL.MultMatrix(ref perspectiveField);
                GL.MatrixMode(MatrixMode.Modelview);
            }
            return name;
        }

        /// <summary>
        /// Works like gluUnProject: window x and y are normalized by the viewport, x, y and depth
        /// are mapped to -1..1, and the point goes through the inverse of model × projection. It
        /// then divides by W. Example: viewport (0, 0, 800, 600) and window point (400, 300, 0.5)
        /// give NDC (0, 0, 0, 1).
        /// </summary>
        private bool UnProject(Vector3d w, Matrix4d modelMatrix, Matrix4d projMatrix, Int32[]viewport, out Vector3d result)
        {
            // OpenTK multiplies row vectors, so a point goes through the model matrix first.
            var m = Matrix4d.Mult(modelMatrix, projMatrix);
            var inverseM = Matrix4d.Invert(m);
            Vector4d norm = new Vector4d(w);

            norm.X = (norm.X - viewport[0])/viewport[2];
            norm.Y = (norm.Y - viewport[1])/viewport[3];
            norm.X = 2*norm.X - 1;
            norm.Y = 2*norm.Y - 1;
            norm.Z = 2*norm.Z - 1;
            norm.W = 1;

            Matrix4d normM = new Matrix4d();
            normM.M11 = norm.X;
            normM.M21 = norm.Y;
            normM.M31 = norm.Z;
            normM.M41 = norm.W;

            Matrix4d v = Matrix4d.Mult(inverseM, normM);

            Vector4d r = Vector4d.Transform(norm, inverseM);

            // A zero W gives no finite point, so a zero vector and false are returned.
            if (r.W == 0)
            {
                result = new Vector3d();
                return false;
            }

            result = new Vector3d(r.X / r.W, r.Y / r.W, r.Z / r.W);

            return true;
        }

        /// <summary>
        /// This function converts the x, y position on the screen to a 3D Point in world coordinates
        /// 
        /// We can simply make a line going from the origin of the projection at the (x,y) coordinate on the
        /// 'xy' plane onto the screen, then we perform the unprojection with a different z in window space (near/back)
        /// and then draw a line between the two points.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="xyPoint">Is set to the world position assuming the user selected a point on the xyPlane</param>
        /// <param name="yzPoint"></param>
        /// <param name="zxPoint"></param>
        /// <returns></returns>
        public Vector3d MouseSpacePoint(int x, int y, out GeneralVector xyPoint, out GeneralVector yzPoint,
                                        out GeneralVector zxPoint)
        {
            /*
             * Get the projection matrix and setup the viewport as int[4]
             */
            Matrix4d projectiveMatrix;
            // The projection and viewport are read live from GL, but the modelview is the one
            // saved in BeginRendering.
            Int32[] viewport = new int[4];
            GL.GetDouble(GetPName.ProjectionMatrix, out projectiveMatrix);
            GL.GetInteger(GetPName.Viewport, viewport);

            /*
             * The windows have a different coordinate system in comparison to GL
             */
            float winX = (float) x;
            // Window Y grows downward, while GL's framebuffer Y grows upward from the bottom edge.
            float winY = viewport[3] - (float) y;
            // Filled by the depth-buffer read of the pixel under the cursor, so firstPoint lands
            // on whatever surface was drawn there.
            float winZ = 0;

            /*
             * Read the depth under the mouse
             */
            GL.ReadPixels(x, (int)winY, 1, 1, PixelFormat.DepthComponent, PixelType.Float, ref winZ);

            Vector3d firstPoint = new Vector3d();
            UnProject(new Vector3d
             {
                 X = winX,
                 Y = winY,
                 Z = winZ
             }, ModelViewCameraMatrix, projectiveMatrix, viewport, out firstPoint);
            
            // Depths 0 and 1 are the near and far planes; unprojecting both gives the pick ray
            // through the cursor.
            Vector3d secondPoint = new Vector3d{X = winX, Y = winY, Z = 0};
            Vector3d thirdPoint = new Vector3d{X = winX, Y = winY, Z = 1};

            Vector3d secondGLMtCoord = new Vector3d();
            Vector3d thirdGLMtCoord = new Vector3d();
            UnProject(secondPoint, this.ModelViewCameraMatrix, projectiveMatrix, viewport,
                          out secondGLMtCoord);
            UnProject(thirdPoint, this.ModelViewCameraMatrix, projectiveMatrix, viewport,
                          out thirdGLMtCoord);

            var u1 = secondGLMtCoord;
            var u2 = thirdGLMtCoord;
            var Line = u2 - u1;
            // Point on the ray at parameter u: 0 is the near point and 1 is the far point.
            Func<double, Vector3d> LineAtPointU = u => new Vector3d(u1.X + Line.X*u, u1.Y + Line.Y*u, u1.Z + Line.Z*u);
            
            if (Line.Z == 0) // The Point already exists on the XY Plane
                xyPoint = GeneralVector.Cartesian(secondGLMtCoord.X, secondGLMtCoord.Y, 0);
            else
            {
                // Solves for z = 0. For u1 = (0, 0, 10) and u2 = (0, 0, -10), Line.Z = -20 and u =
                // 0.5, which gives (0, 0, 0).
                Vector3d tmp = LineAtPointU(-u1.Z/Line.Z);
                xyPoint = GeneralVector.Cartesian(tmp.X, tmp.Y, 0);
            }

            // If the ray is parallel to the plane there is no crossing, so the near point is
            // projected onto the plane instead.
            if (Line.X == 0) // Exists on the YZ Plane already
                yzPoint = GeneralVector.Cartesian(0, secondGLMtCoord.Y, secondGLMtCoord.Z);
            else
            {
                Vector3d tmp = LineAtPointU(-u1.X/Line.X);
                yzPoint = GeneralVector.Cartesian(0, tmp.Y, tmp.Z);
            }

            if (Line.Y == 0) // Exist on the ZX Plane already
                zxPoint = GeneralVector.Cartesian(secondGLMtCoord.X, 0, secondGLMtCoord.Z);
            else
            {
                Vector3d tmp = LineAtPointU(-u1.Y/Line.Y);
                zxPoint = GeneralVector.Cartesian(tmp.X, 0, tmp.Z);
            }
            // The depth-sampled point; the three plane hits come back through the out parameters.
            return new Vector3d(firstPoint);
        }

        /// <summary>
        /// Draws grid lines on the z = 0 plane, with the two lines through zero drawn as gold axes.
        /// Spacings below 0.001, including zero or negative values, return early, so the loops
        /// below always advance.
        /// </summary>
        public void DrawBaseGrid(double gridSpacing)
        {
            /*
             * If there is no grid spacing, do nothing
             */
            if (gridSpacing < 0.001)
                return;

            /*
             * Draw Lines on the XY Board
             */
            GL.PushAttrib(AttribMask.AllAttribBits);
            // Attribute push and pop keep the material changes from leaking into later drawing.
            Material.Black_Rubber.ApplyMaterial(MaterialFace.FrontAndBack);
            GL.Begin(BeginMode.Lines);
            // Negative lines start at -100 and positive lines start at the spacing, so 0 is
            // skipped and left for the axes. A spacing of 25 gives -100, -75, -50, -25 and 25, 50,
            // 75, 100.
            for (Double n = -GridPlaneWidth; n < 0; n += gridSpacing)
            {
                GL.Vertex2(n, -GridPlaneWidth);
                GL.Vertex2(n, GridPlaneWidth);
            }
            for (Double n = gridSpacing; n <= GridPlaneWidth; n += gridSpacing)
            {
                GL.Vertex2(n, -GridPlaneWidth);
                GL.Vertex2(n, GridPlaneWidth);
            }
            for (Double n = -GridPlaneWidth; n < 0; n += gridSpacing)
            {
                GL.Vertex2(-GridPlaneWidth, n);
                GL.Vertex2(GridPlaneWidth, n);
            }
            for (Double n = gridSpacing; n <= GridPlaneWidth; n += gridSpacing)
            {
                GL.Vertex2(-GridPlaneWidth, n);
                GL.Vertex2(GridPlaneWidth, n);
            }
            GL.End();
            GL.PopAttrib();


            GL.PushAttrib(AttribMask.AllAttribBits);
            Material.Polished_Gold.ApplyMaterial(MaterialFace.FrontAndBack);
            GL.Begin(BeginMode.Lines);
            GL.Vertex2(0, -GridPlaneWidth);
            GL.Vertex2(0, GridPlaneWidth);
            GL.Vertex2(-GridPlaneWidth, 0);
            GL.Vertex2(GridPlaneWidth, 0);
            GL.End();
            GL.PopAttrib();
        }

        /// <summary>
        /// Triangle fan with its apex at height offset + height on Y and a base circle of radius
        /// width in the XZ plane at y = offset. The circle is stepped every 0.1 radians, and its
        /// start vertex is repeated to close the fan; no base cap is drawn.
        /// </summary>
        private void DrawCone(double width, double height, double offset)
        {
            GL.Begin(BeginMode.TriangleFan);
            GL.Vertex3(0, offset + height, 0);
            for (double n = 0; n < 2*Math.PI; n += 0.1f)
            {
                double x = Math.Cos(n)*width;
                double y = Math.Sin(n)*width;
                GL.Vertex3(x, offset, y);
            }
            double cx = Math.Cos(0)*width;
            double cy = Math.Sin(0)*width;
            GL.Vertex3(cx, offset, cy);
            GL.End();
        }

        /// <summary>
        /// Builds lats quad strips between latitudes running from -π/2 to π/2, with Z as the polar
        /// axis. For example, lats = 2 splits the sphere at the equator.
        /// </summary>
        public static void DrawSphere(double radius, int lats, int longs)
        {
            for (int i = 1; i <= lats; i++)
            {
                double lat0 = Math.PI*(-0.5f + (float) (i - 1)/lats);
                double z0 = radius*Math.Sin(lat0);
                double zr0 = radius*Math.Cos(lat0);

                double lat1 = Math.PI*(-0.5f + (float) i/lats);
                double z1 = radius*Math.Sin(lat1);
                double zr1 = radius*Math.Cos(lat1);

                //
                // Use Quad strips to draw the sphere
                //
                GL.Begin(BeginMode.QuadStrip);

                for (int j = 0; j <= longs; j++)
                {
                    // j runs 0 to longs with angle 2π(j-1)/longs, so the last angle equals the
                    // first modulo 2π and the strip closes.
                    double lng = 2*Math.PI*(float) (j - 1)/longs;
                    double x = Math.Cos(lng);
                    double y = Math.Sin(lng);

                    // Each normal is the vertex position itself, pointing outward from the center;
                    // it is unit length only when radius is 1.
                    GL.Normal3(x*zr1, y*zr1, z1);
                    GL.Vertex3(x*zr1, y*zr1, z1);

                    GL.Normal3(x*zr0, y*zr0, z0);
                    GL.Vertex3(x*zr0, y*zr0, z0);
                }
                GL.End();
            }
        }
    }
}
