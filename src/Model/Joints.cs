/*
 * Holds one Joint per JointTypes value in a static array whose position equals the enum's integer
 * value, so finding a joint by its type is plain array indexing. All returns that array in enum
 * order for lists of joints, and GetJointByType returns the entry at (int)type.
 */
namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// The robot's joints with their Slovak names as Robot3D writes them, indexed by JointTypes.
    /// </summary>
    public static class Joints
    {
        /// <summary>
        /// Entries must stay in the enum's declaration order, because GetJointByType indexes by
        /// (int)type: LeftElbow is 8, so its joint must be the ninth entry. Inserting or reordering
        /// one entry shifts every lookup after it.
        /// </summary>
        private static readonly Joint[] all =
        {
            new Joint(JointTypes.Head, "Hlava"),
            new Joint(JointTypes.Neck, "Krk"),
            new Joint(JointTypes.Torso, "Trup"),
            new Joint(JointTypes.RightShoulder, "Pravé plece"),
            new Joint(JointTypes.LeftShoulder, "Ľavé plece"),
            new Joint(JointTypes.RightUpperarm, "Pravé rameno"),
            new Joint(JointTypes.LeftUpperarm, "Ľavé rameno"),
            new Joint(JointTypes.RightElbow, "Pravý lakeť"),
            new Joint(JointTypes.LeftElbow, "Ľavý lakeť"),
            new Joint(JointTypes.RightLowerarm, "Pravé predlaktie"),
            new Joint(JointTypes.LeftLowerarm, "Ľavé predlaktie"),
            new Joint(JointTypes.RightHip1, "Pravý bok 1"),
            new Joint(JointTypes.LeftHip1, "Ľavý bok 1"),
            new Joint(JointTypes.RightHip2, "Pravý bok 2"),
            new Joint(JointTypes.LeftHip2, "Ľavý bok 2"),
            new Joint(JointTypes.RightThigh, "Pravé stehno"),
            new Joint(JointTypes.LeftThigh, "Ľavé stehno"),
            new Joint(JointTypes.RightShank, "Pravé lýtko"),
            new Joint(JointTypes.LeftShank, "Ľavé lýtko"),
            new Joint(JointTypes.RightAnkle, "Pravý členok"),
            new Joint(JointTypes.LeftAnkle, "Ľavý členok"),
            new Joint(JointTypes.RightFoot, "Pravé chodidlo"),
            new Joint(JointTypes.LeftFoot, "Ľavé chodidlo")
        };

        /// <summary>
        /// All joints in the order of JointTypes
        /// </summary>
        public static Joint[] All
        {
            get { return all; }
        }

        /// <summary>
        /// Gets joint by its type
        /// </summary>
        /// <param name="type">type</param>
        /// <returns>joint</returns>
        public static Joint GetJointByType(JointTypes type)
        {
            // A value that is not a declared member (outside 0 to 22, the 23 joints) throws
            // IndexOutOfRangeException.
            return all[(int)type];
        }
    }
}
