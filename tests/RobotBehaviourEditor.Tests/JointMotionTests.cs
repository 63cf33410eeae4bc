/*
 * Checks that a joint motion moves linearly from its start to its end position over its duration,
 * and checks the joint names shown in its text.
 */
using System.Collections.Generic;
using RobotBehaviourEditor.Model;
using Xunit;

namespace RobotBehaviourEditor.Tests
{
    public class JointMotionTests
    {
        [Fact]
        public void PositionIsLinearInTimeAndTextNamesTheJoint()
        {
            JointMotion motion = new JointMotion(JointTypes.Head, 0, 90, 500, 1000, new List<JointCondition>());

            // The arguments are joint, start, end, duration 500 and start time 1000. At 1250 the
            // motion is (1250-1000)/500 = 0.5 done, so 0 + 0.5·90 = 45.
            Assert.Equal(45, motion.GetJoinPositionForTime(1250));
            Assert.Equal(90, motion.GetJoinPositionForTime(1500));
            Assert.Equal("Hlava: 0° - 90° (500 ms)", motion.ToString());
            Assert.Equal("Ľavé chodidlo", Joints.GetJointByType(JointTypes.LeftFoot).Name);
        }
    }
}
