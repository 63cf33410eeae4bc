namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Item of a robot's motion
    /// </summary>
    public interface IMotionItem
    {
    }
}
