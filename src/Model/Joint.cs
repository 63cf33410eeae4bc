namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Joint
    /// </summary>
    public class Joint
    {
        private JointTypes type;
        private string name;

        /// <summary>
        /// type
        /// </summary>
        public JointTypes Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="type">type</param>
        /// <param name="name">name</param>
        public Joint(JointTypes type, string name)
        {
            this.type = type;
            this.name = name;
        }

        /// <summary>
        /// The name, so that lists of joints show it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
