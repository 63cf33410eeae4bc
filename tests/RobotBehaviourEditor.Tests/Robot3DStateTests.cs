/*
 * Checks the joint angles Robot3DState computes for a moment in a motion. The state holds only
 * joints some motion moves, and each angle is taken from the joint motions around that moment.
 */
using System.Collections.Generic;
using System.Linq;
using RobotBehaviourEditor.Model;
using RobotBehaviourEditor.MotionEditor.Visualisation;
using Xunit;

namespace RobotBehaviourEditor.Tests
{
    public class Robot3DStateTests
    {
        [Fact]
        public void StateHoldsEachMovedJointBeforeDuringBetweenAndAfterItsMotions()
        {
            RobotMotion motion = new RobotMotion();
            motion.JointMotions.Add(new JointMotion(JointTypes.Head, 10, 30, 200, 400, new List<JointCondition>()));
            motion.JointMotions.Add(new JointMotion(JointTypes.Head, 0, 10, 100, 100, new List<JointCondition>()));
            motion.JointMotions.Add(new JointMotion(JointTypes.LeftFoot, 0, 50, 1000, 0, new List<JointCondition>()));

            // The head moves 0→10 over 100–200 ms and 10→30 over 400–600 ms, added out of time
            // order. At 0 it holds 0, at 150 it is 5, at 250 it holds 10, at 500 it is 20 and at
            // 700 it holds 30.
            var expected = new Dictionary<double, double> { { 0, 0 }, { 150, 5 }, { 250, 10 }, { 500, 20 }, { 700, 30 } };
            foreach (var headAt in expected)
            {
                Robot3DState state = new Robot3DState(motion, headAt.Key);
                Assert.Equal(new[] { (int)JointTypes.Head, (int)JointTypes.LeftFoot }, state.JointAngles.Keys.OrderBy(id => id));
                Assert.Equal(headAt.Value, state.JointAngles[(int)JointTypes.Head]);
                // The foot moves 0→50 over 0–1000 ms, so at t its angle is t·50/1000 = t/20, e.g.
                // 35 at 700.
                Assert.Equal(headAt.Key / 20, state.JointAngles[(int)JointTypes.LeftFoot]);
            }
        }
    }
}
