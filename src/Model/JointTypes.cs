namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Joints of the robot, in the order in which Robot3D.GetDefaultRobot makes its parts, so
    /// (int) of a joint type is the id of that 3D part.
    /// </summary>
    public enum JointTypes
    {
        Head,
        Neck,
        Torso,
        RightShoulder,
        LeftShoulder,
        RightUpperarm,
        LeftUpperarm,
        RightElbow,
        LeftElbow,
        RightLowerarm,
        LeftLowerarm,
        RightHip1,
        LeftHip1,
        RightHip2,
        LeftHip2,
        RightThigh,
        LeftThigh,
        RightShank,
        LeftShank,
        RightAnkle,
        LeftAnkle,
        RightFoot,
        LeftFoot
    }
}
