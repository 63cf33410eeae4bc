namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Condition on a joint that must hold before a joint motion starts
    /// </summary>
    public class JointCondition
    {
    }
}
