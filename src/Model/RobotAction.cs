using System.Collections.Generic;

namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Action of the robot: a named sequence of motions from the library
    /// </summary>
    public class RobotAction
    {
        private string name;
        private List<string> motions = new List<string>();

        /// <summary>
        /// name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// File names of the motions in the library's Motions folder, in order
        /// </summary>
        public List<string> Motions
        {
            get { return motions; }
            set { motions = value; }
        }

        /// <summary>
        /// Saves action to XML file
        /// </summary>
        /// <param name="path">path</param>
        public void Save(string path)
        {
            XmlFile.Save(path, this);
        }
    }
}
