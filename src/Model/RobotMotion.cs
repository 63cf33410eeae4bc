using System.Collections.Generic;

namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Motion of the robot: a named set of joint motions
    /// </summary>
    public class RobotMotion
    {
        private string name;
        private string description;
        private List<JointMotion> jointMotions = new List<JointMotion>();

        /// <summary>
        /// name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// description
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// jointMotions
        /// </summary>
        public List<JointMotion> JointMotions
        {
            get { return jointMotions; }
            set { jointMotions = value; }
        }

        /// <summary>
        /// Loads motion from XML file
        /// </summary>
        /// <param name="path">path</param>
        public static RobotMotion Load(string path)
        {
            return XmlFile.Load<RobotMotion>(path);
        }

        /// <summary>
        /// Saves motion to XML file
        /// </summary>
        /// <param name="path">path</param>
        public void Save(string path)
        {
            XmlFile.Save(path, this);
        }
    }
}
