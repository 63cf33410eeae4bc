/*
 * Describes one joint's movement from a start angle to an end angle over a time window that begins
 * at StartTime and lasts Duration, with EndTime derived from the two. It also holds a list of
 * joint conditions tied to the motion. GetJoinPositionForTime interpolates linearly between the
 * two angles across that window. ToString looks up the joint's display name through Joints and
 * formats the angles and duration as a one-line label.
 */
using System.Collections.Generic;

namespace RobotBehaviourEditor.Model
{
    /// <summary>
    /// Motion
    /// </summary>
    public class JointMotion : IMotionItem
    {
        private JointTypes joint;
        private double startPosition, endPosition;
        private int startTime, duration;        

        /// <summary>
        /// joint
        /// </summary>
        public JointTypes Joint
        {
            get { return joint; }
            set { joint = value; }
        }
        /// <summary>
        /// startPosition
        /// </summary>
        public double StartPosition
        {
            get { return startPosition; }
            set { startPosition = value; }
        }
        /// <summary>
        /// endPosition
        /// </summary>
        public double EndPosition
        {
            get { return endPosition; }
            set { endPosition = value; }
        }
        /// <summary>
        /// startTime
        /// </summary>
        public int StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        /// <summary>
        /// duration
        /// </summary>
        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }
        /// <summary>
        /// endTime
        /// </summary>
        public int EndTime
        {
            // EndTime is computed on each read rather than stored, so it follows later changes to
            // StartTime or Duration; for example, a StartTime of 1000 and a Duration of 500 give
            // 1500.
            get { return startTime + duration; }
        }
        /// <summary>
        /// Starts as an empty list so that AddPreCondition works on objects built with the
        /// parameterless constructor.
        /// </summary>
        List<JointCondition> preConditions = new List<JointCondition>();
        /// <summary>
        /// PreConditions
        /// </summary>
        public List<JointCondition> PreConditions
        {
            get { return preConditions; }
            set { preConditions = value; }
        }        
      
        public JointMotion()
        {
        }

        /// <summary>
        /// Copies only the five scalar fields. The copy keeps its own freshly initialised empty
        /// condition list rather than sharing or cloning the source's list.
        /// </summary>
        public JointMotion(JointMotion motion)
        {
            this.duration = motion.duration;
            this.endPosition = motion.endPosition;
            this.joint = motion.joint;
            this.startPosition = motion.startPosition;
            this.startTime = motion.startTime;
        }
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="joint">joint</param>
        /// <param name="startPosition">startPosition</param>
        /// <param name="endPosition">endPosition</param>
        /// <param name="duration">duration</param>
        /// <param name="startTime">startTime</param>
        /// <param name="preConditions">preConditions</param>
        public JointMotion(JointTypes joint, double startPosition, double endPosition, int duration, int startTime, List<JointCondition> preConditions)
        {
            this.joint = joint;
            this.startPosition = startPosition;
            this.endPosition = endPosition;
            this.duration = duration;
            this.startTime = startTime;
            // Stores the caller's list reference, so later changes to that list are visible
            // through this motion. A null argument would make AddPreCondition throw.
            this.preConditions = preConditions;
        }
        /// <summary>
        /// Adds pre-condition
        /// </summary>
        /// <param name="condition">condition</param>
        public void AddPreCondition(JointCondition condition)
        {
            preConditions.Add(condition);
        }
        /// <summary>
        /// Method Try выводит весь объект в текстовом формате
        /// </summary>
        /// <returns>string var</returns>
        public override string ToString()
        {
            // For example, StartPosition 0, EndPosition 90 and Duration 500 produce "<joint name>:
            // 0° - 90° (500 ms)".
            return Joints.GetJointByType(joint).Name + ": " + startPosition + "° - " + endPosition + "° (" + duration + " ms)";
        }
        /// <summary>
        /// Gets join position for time
        /// </summary>
        /// <param name="timeOffset">timeOffset</param>
        /// <returns></returns>
        public double GetJoinPositionForTime(double timeOffset)
        {
            // Gives the fraction of the window that has elapsed, computed in double arithmetic;
            // for example, StartTime 1000, Duration 500 and timeOffset 1250 give k = 0.5. k is not
            // clamped, so offsets outside the window extrapolate past either end, and a Duration
            // of 0 yields an infinite or NaN fraction.
            double k = (timeOffset - this.StartTime) / this.duration;
            // Continuing the example, a start of 10° and an end of 50° give 10 + 40 × 0.5 = 30°.
            double jointPosition = this.startPosition + (this.endPosition - this.startPosition) * k;
            return jointPosition;
        }
    }
}
