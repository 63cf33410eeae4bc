namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    /// <summary>
    /// Parts of the 3D robot, in the order in which Robot3D.GetDefaultRobot makes them (the order
    /// of JointTypes); (int) of a part is its id.
    /// </summary>
    public enum RobotPart
    {
        NaoHead,
        NaoNeck,
        NaoTorso,
        NaoRightShoulder,
        NaoLeftShoulder,
        NaoRightArm,
        NaoLeftArm,
        NaoRightElbow,
        NaoLeftElbow,
        NaoRightLowerArm,
        NaoLeftLowerArm,
        NaoRightHip1,
        NaoLeftHip1,
        NaoRightHip2,
        NaoLeftHip2,
        NaoRightLeg,
        NaoLeftLeg,
        NaoRightShank,
        NaoLeftShank,
        NaoRightAnkle,
        NaoLeftAnkle,
        NaoRightFoot,
        NaoLeftFoot
    }
}
