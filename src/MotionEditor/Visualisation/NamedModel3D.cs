using System.Windows.Media.Media3D;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Model in a viewport with the name and id of the part it shows.
    /// </summary>
    public class NamedModel3D : ModelVisual3D
    {
        private string name;
        private int id;
        private Material originalMaterial;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Material of the part before it is hovered or selected
        /// </summary>
        public Material OriginalMaterial
        {
            get { return originalMaterial; }
            set { originalMaterial = value; }
        }
    }
}
