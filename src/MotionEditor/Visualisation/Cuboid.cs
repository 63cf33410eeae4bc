using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Windows;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Box model built once from rect3D at construction (a cuboid read by XmlSerializer: when it is
    /// inserted into a viewport). Later position changes through Rect3D only translate it; the mesh
    /// itself is never rebuilt.
    /// </summary>
    public class Cuboid
    {
        #region Variables

        private Model3DGroup model3D = new Model3DGroup();
        /// <summary>
        /// The box the mesh was built from. The Rect3D setter measures its translations against
        /// this box.
        /// </summary>
        private Rect3D? originalRect3D = null;
        private Rect3D rect3D = new Rect3D(0, 0, 0, 0, 0, 0);
        Brush materialBrush;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the 3D model of the cuboid.
        /// </summary>
        [XmlIgnore]
        public Model3DGroup Model3D
        {
            get { return model3D; }
        }

        /// <summary>
        /// Gets or sets the rectangle in three-dimensional space.
        /// </summary>
        [XmlIgnore]
        Rect3D? OriginalRect3D
        {
            get { return originalRect3D; }
            set { originalRect3D = value; }
        }

        [XmlIgnore]
        public Rect3D Rect3D
        {
            get { return rect3D; }
            set
            {
                rect3D = value;
                // In the constructor Children is still empty, so the first assignment records
                // originalRect3D. Later assignments only set Transform, so a new size does not
                // change the drawn box. Example: original X=0 and new X=2 give an X translation of
                // 2-0 = 2.
                if (model3D.Children.Count > 0)
                {
                    Model3D.Transform = new TranslateTransform3D(
                        rect3D.X - originalRect3D.Value.X,
                        rect3D.Y - originalRect3D.Value.Y,
                        rect3D.Z - originalRect3D.Value.Z);
                }
                else
                    originalRect3D = rect3D;
            }
        }

        /// <summary>
        /// X through SizeZ write rect3D directly, bypassing the Rect3D setter. They change neither
        /// originalRect3D nor the transform.
        /// </summary>
        [XmlAttribute("X")]
        public double X
        {
            get { return rect3D.X; }
            set { rect3D = new Rect3D(value, rect3D.Y, rect3D.Z, rect3D.SizeX, rect3D.SizeY, rect3D.SizeZ); }
        }

        [XmlAttribute("Y")]
        public double Y
        {
            get { return rect3D.Y; }
            set { rect3D = new Rect3D(rect3D.X, value, rect3D.Z, rect3D.SizeX, rect3D.SizeY, rect3D.SizeZ); }
        }
        [XmlAttribute("Z")]
        public double Z
        {
            get { return rect3D.Z; }
            set { rect3D = new Rect3D(rect3D.X, rect3D.Y, value, rect3D.SizeX, rect3D.SizeY, rect3D.SizeZ); }
        }

        [XmlAttribute("SizeX")]
        public double SizeX
        {
            get { return rect3D.SizeX; }
            set { rect3D = new Rect3D(rect3D.X, rect3D.Y, rect3D.Z, value, rect3D.SizeY, rect3D.SizeZ); }
        }

        [XmlAttribute("SizeY")]
        public double SizeY
        {
            get { return rect3D.SizeY; }
            set { rect3D = new Rect3D(rect3D.X, rect3D.Y, rect3D.Z, rect3D.SizeX, value, rect3D.SizeZ); }
        }

        [XmlAttribute("SizeZ")]
        public double SizeZ
        {
            get { return rect3D.SizeZ; }
            set { rect3D = new Rect3D(rect3D.X, rect3D.Y, rect3D.Z, rect3D.SizeX, rect3D.SizeY, value); }
        }

        [XmlIgnore]
        public Brush MaterialBrush
        {
            get { return materialBrush; }
            set { materialBrush = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It builds no mesh, since the
        /// attributes are read after it: InsertToViewport builds the mesh from the read box.
        /// </summary>
        public Cuboid()
        {
            MaterialBrush = new SolidColorBrush(Colors.DodgerBlue);
        }

        public Cuboid(Rect3D rect3D)
            : this(rect3D, new SolidColorBrush(Colors.DodgerBlue))
        {
        }

        public Cuboid(Rect3D rect3D, Brush materialBrush)
        {
            // Must run before Initialize, while Children is empty, so originalRect3D gets stored.
            // Initialize reads MaterialBrush for every triangle, so that must also be set first.
            Rect3D = rect3D;
            MaterialBrush = materialBrush;
            Initialize();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Initialize 3-dimensional model using the rect3D property data.
        /// </summary>
        void Initialize()
        {
            // Corners 0-3 lie at Y and corners 4-7 at Y+SizeY, in the same order, so corner i+4
            // sits directly above corner i.
            Point3D[] vertices = new Point3D[]
            {
                new Point3D(rect3D.X, rect3D.Y, rect3D.Z),
                new Point3D(rect3D.X + rect3D.SizeX, rect3D.Y, rect3D.Z),
                new Point3D(rect3D.X + rect3D.SizeX, rect3D.Y, rect3D.Z + rect3D.SizeZ),
                new Point3D(rect3D.X, rect3D.Y, rect3D.Z + rect3D.SizeZ),
                new Point3D(rect3D.X, rect3D.Y + rect3D.SizeY, rect3D.Z),
                new Point3D(rect3D.X + rect3D.SizeX, rect3D.Y + rect3D.SizeY, rect3D.Z),
                new Point3D(rect3D.X + rect3D.SizeX, rect3D.Y + rect3D.SizeY, rect3D.Z + rect3D.SizeZ),
                new Point3D(rect3D.X, rect3D.Y + rect3D.SizeY, rect3D.Z + rect3D.SizeZ)
            };

            // Front side.
            model3D.Children.Add(CreateRectangleModel(vertices[3], vertices[2], vertices[6], vertices[7]));
            // Right side.
            model3D.Children.Add(CreateRectangleModel(vertices[2], vertices[1], vertices[5], vertices[6]));
            // Back side.
            model3D.Children.Add(CreateRectangleModel(vertices[1], vertices[0], vertices[4], vertices[5]));
            // Left side.
            model3D.Children.Add(CreateRectangleModel(vertices[0], vertices[3], vertices[7], vertices[4]));
            // Top side.
            model3D.Children.Add(CreateRectangleModel(vertices[7], vertices[6], vertices[5], vertices[4]));
            // Bottom side.
            model3D.Children.Add(CreateRectangleModel(vertices[2], vertices[3], vertices[0], vertices[1]));
        }

        /// <summary>
        /// Insert the cuboid into a viewport.
        /// </summary>
        /// <param name="viewport">The target viewport to insert.</param>
        public void InsertToViewport(Viewport3D viewport, string name, int id)
        {
            // Only a cuboid read by XmlSerializer has no mesh yet.
            if (model3D.Children.Count == 0)
            {
                originalRect3D = rect3D;
                Initialize();
            }
            NamedModel3D model = new NamedModel3D();
            model.OriginalMaterial = new DiffuseMaterial(MaterialBrush);
            model.Content = model3D;
            model.Name = name;
            model.Id = id;
            viewport.Children.Add(model);
        }

        /// <summary>
        /// Generate rectangle model - for 3d sight.
        /// </summary>
        private Model3DGroup CreateRectangleModel(Point3D p0, Point3D p1, Point3D p2, Point3D p3)
        {
            // Each face's corners are listed counter-clockwise seen from outside, and both
            // triangles keep that winding. The normals point outward, and with no BackMaterial WPF
            // draws only the outer side. The brush's bottom-left maps to p0 and its top-right to
            // p2.
            Model3DGroup rectModel = new Model3DGroup()
            {
                Children = 
                {
                    CreateTriangleModel(p0, p1, p2, new Point(0,1), new Point(1,1), new Point(1,0)),
                    CreateTriangleModel(p0, p2, p3, new Point(0,1), new Point(1,0), new Point(0,0)),
                }
            };

            return rectModel;
        }

        /// <summary>
        /// Generate triangle model - for 3d sight.
        /// </summary>
        private Model3DGroup CreateTriangleModel(Point3D p0, Point3D p1, Point3D p2, Point textureC1, Point textureC2, Point textureC3)
        {
            // Each triangle has its own three vertices with one shared normal. This gives flat
            // shading with no smoothing across edges.
            MeshGeometry3D mesh = new MeshGeometry3D();
            mesh.Positions.Add(p0);
            mesh.Positions.Add(p1);
            mesh.Positions.Add(p2);
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            Vector3D normal = CalculateNormal(p0, p1, p2);
            mesh.Normals.Add(normal);
            mesh.Normals.Add(normal);
            mesh.Normals.Add(normal);
            mesh.TextureCoordinates.Add(textureC1);
            mesh.TextureCoordinates.Add(textureC2);
            mesh.TextureCoordinates.Add(textureC3);

            // The brush is captured when the triangle is built. Setting MaterialBrush afterwards
            // leaves existing faces unchanged.
            Material material = new DiffuseMaterial(MaterialBrush);

            GeometryModel3D model = new GeometryModel3D(mesh, material);

            Model3DGroup triangleModel = new Model3DGroup()
            {
                Children = 
                {
                     model
                }
            };

            return triangleModel;
        }

        /// <summary>
        /// Calculate the normal (perpendicular) vector of a triangle defined by three points.
        /// </summary>
        Vector3D CalculateNormal(Point3D p0, Point3D p1, Point3D p2)
        {
            // The normal is not normalised. Edges (2,0,0) and (0,3,0) give (0,0,6), twice the
            // triangle's area.
            Vector3D v0 = new Vector3D(p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z);
            Vector3D v1 = new Vector3D(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z);
            return Vector3D.CrossProduct(v0, v1);
        }
        #endregion
    }
}
