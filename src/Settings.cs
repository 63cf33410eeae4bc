using RobotBehaviourEditor.Model;

namespace RobotBehaviourEditor
{
    /// <summary>
    /// Settings of the application, read from Settings.xml beside the program
    /// </summary>
    public class Settings
    {
        private string libraryPath = "Library";
        private string models3dPath = "Models3d";
        private string visualisation3dModel = "nao";
        private bool visualisationCenterOfMass = true;

        /// <summary>
        /// Folder of the library, holding Motions, ServerMessages and Actions
        /// </summary>
        public string LibraryPath
        {
            get { return libraryPath; }
            set { libraryPath = value; }
        }
        /// <summary>
        /// Folder of the .r3d models of the robot's body
        /// </summary>
        public string Models3dPath
        {
            get { return models3dPath; }
            set { models3dPath = value; }
        }
        /// <summary>
        /// Body shown in the 3D view: "nao", a .r3d file in Models3dPath, else the default body
        /// </summary>
        public string Visualisation3dModel
        {
            get { return visualisation3dModel; }
            set { visualisation3dModel = value; }
        }
        /// <summary>
        /// Shows the robot's centre of mass in the 3D view
        /// </summary>
        public bool VisualisationCenterOfMass
        {
            get { return visualisationCenterOfMass; }
            set { visualisationCenterOfMass = value; }
        }

        /// <summary>
        /// Loads settings from XML file
        /// </summary>
        /// <param name="path">path</param>
        public static Settings Load(string path)
        {
            return XmlFile.Load<Settings>(path);
        }
    }
}
