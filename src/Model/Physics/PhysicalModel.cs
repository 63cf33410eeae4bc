/*
 * Builds the robot's body as a tree of BodyParts rooted at the torso, with neck and head, two arms
 * and two legs below it, 23 parts in all. Each part's joint angle is copied from the 3D robot part
 * whose id is the part's joint type cast to int. Every part's location is then computed with the
 * gyroscope, and the locations are averaged weighted by mass. All of this runs once in the
 * constructor, and CenterOfMass only returns the stored result.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using RobotBehaviourEditor.MotionEditor.Visualisation;

namespace RobotBehaviourEditor.Model.Physics
{
    /// <summary>
    /// Body of the robot built from InitialConfiguration, posed by the joint angles of a 3D robot,
    /// and its centre of mass.
    /// </summary>
    public class PhysicalModel
    {
        /// <summary>
        /// Parts in order of creation, each parent before its children; both passes of the
        /// constructor walk this list.
        /// </summary>
        private readonly List<BodyPart> bodyParts = new List<BodyPart>();
        /// <summary>
        /// Assigned only at the end of the constructor.
        /// </summary>
        private Point3D centerOfMass;

        /// <summary>
        /// Mass-weighted mean of the parts' locations
        /// </summary>
        public Point3D CenterOfMass
        {
            get { return centerOfMass; }
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="robot">robot whose parts give the joint angles</param>
        /// <param name="gyroscope">tilt of the body</param>
        public PhysicalModel(Robot3D robot, Gyroscope gyroscope)
        {
            // The torso is the root: it has no parent, translation, anchor or axis.
            BodyPart torso = Add(new BodyPart(JointTypes.Torso, InitialConfiguration.TorsoMass));
            BodyPart neck = Add(new BodyPart(JointTypes.Neck, torso, InitialConfiguration.NeckTranslation,
                InitialConfiguration.NeckMass, InitialConfiguration.NeckAnchor, InitialConfiguration.NeckAxis));
            Add(new BodyPart(JointTypes.Head, neck, InitialConfiguration.HeadTranslation,
                InitialConfiguration.HeadMass, InitialConfiguration.HeadAnchor, InitialConfiguration.HeadAxis));
            // The arms share masses, anchors, axes and the lower arm translation; only the
            // shoulder, upper arm and elbow translations differ per side.
            AddArm(torso, JointTypes.RightShoulder, JointTypes.RightUpperarm, JointTypes.RightElbow, JointTypes.RightLowerarm,
                InitialConfiguration.RightShoulderTranslation, InitialConfiguration.RightUpperarmTranslation,
                InitialConfiguration.RightElbowTranslation);
            AddArm(torso, JointTypes.LeftShoulder, JointTypes.LeftUpperarm, JointTypes.LeftElbow, JointTypes.LeftLowerarm,
                InitialConfiguration.LeftShoulderTranslation, InitialConfiguration.LeftUpperarmTranslation,
                InitialConfiguration.LeftElbowTranslation);
            // The legs differ per side only in the first hip's translation and axis; every other
            // leg value is shared.
            AddLeg(torso, JointTypes.RightHip1, JointTypes.RightHip2, JointTypes.RightThigh, JointTypes.RightShank,
                JointTypes.RightAnkle, JointTypes.RightFoot, InitialConfiguration.RightHip1Translation, InitialConfiguration.RightHip1Axis);
            AddLeg(torso, JointTypes.LeftHip1, JointTypes.LeftHip2, JointTypes.LeftThigh, JointTypes.LeftShank,
                JointTypes.LeftAnkle, JointTypes.LeftFoot, InitialConfiguration.LeftHip1Translation, InitialConfiguration.LeftHip1Axis);

            // Every angle is set before any location is computed, since a part's location
            // depends on the angles of all its ancestors.
            foreach (BodyPart part in bodyParts)
            {
                // This relies on JointTypes matching the robot's part ids, so RightElbow, which is
                // 7, reads part 7.
                Robot3DPart robotPart = robot.GetPartWithId((int)part.Name);
                // When the robot has no part with that id, the body part keeps its current angle.
                if (robotPart != null)
                    part.JointAngle = robotPart.CurrentAngle;
            }
            // For example, masses 2 and 1 at x = 0 and x = 3 give a weighted sum of (3, 0, 0) and
            // a mass of 3, so the centre lies at x = 1.
            Vector3D weightedSum = new Vector3D();
            double mass = 0;
            foreach (BodyPart part in bodyParts)
            {
                // The same gyroscope is passed to every part, so the whole body is tilted alike.
                part.ComputeLocation(gyroscope);
                weightedSum += part.Mass * MathHelper.GetVector(part.Location);
                mass += part.Mass;
            }
            // If every mass were zero, this would divide 0 by 0 and give NaN coordinates.
            centerOfMass = MathHelper.GetDestinationPoint(weightedSum / mass);
        }

        /// <summary>
        /// Returns the part it adds, so a caller can build and keep a parent in one expression.
        /// </summary>
        private BodyPart Add(BodyPart part)
        {
            bodyParts.Add(part);
            return part;
        }

        /// <summary>
        /// Adds shoulder, upper arm, elbow and lower arm of one side under the torso.
        /// </summary>
        private void AddArm(BodyPart torso, JointTypes shoulderType, JointTypes upperarmType, JointTypes elbowType,
            JointTypes lowerarmType, Vector3D shoulderTranslation, Vector3D upperarmTranslation, Vector3D elbowTranslation)
        {
            // Each part hangs from the one before it: shoulder, upper arm, elbow, then lower arm.
            BodyPart shoulder = Add(new BodyPart(shoulderType, torso, shoulderTranslation,
                InitialConfiguration.ShoulderMass, InitialConfiguration.ShoulderAnchor, InitialConfiguration.ShoulderAxis));
            BodyPart upperarm = Add(new BodyPart(upperarmType, shoulder, upperarmTranslation,
                InitialConfiguration.UpperarmMass, InitialConfiguration.UpperarmAnchor, InitialConfiguration.UpperarmAxis));
            BodyPart elbow = Add(new BodyPart(elbowType, upperarm, elbowTranslation,
                InitialConfiguration.ElbowMass, InitialConfiguration.ElbowAnchor, InitialConfiguration.ElbowAxis));
            // The lower arm ends the chain and is a FrontalBodyPart, which also takes the lower
            // arm's frontal points.
            Add(new FrontalBodyPart(lowerarmType, elbow, InitialConfiguration.LowerarmTranslation, InitialConfiguration.LowerarmMass,
                InitialConfiguration.LowerarmAnchor, InitialConfiguration.LowerarmAxis, InitialConfiguration.LowerarmFrontalPoints));
        }

        /// <summary>
        /// Adds hip 1, hip 2, thigh, shank, ankle and foot of one side under the torso.
        /// </summary>
        private void AddLeg(BodyPart torso, JointTypes hip1Type, JointTypes hip2Type, JointTypes thighType, JointTypes shankType,
            JointTypes ankleType, JointTypes footType, Vector3D hip1Translation, Vector3D hip1Axis)
        {
            // The first hip takes the per-side axis; the second hip, thigh, shank and ankle follow
            // in a chain.
            BodyPart hip1 = Add(new BodyPart(hip1Type, torso, hip1Translation,
                InitialConfiguration.Hip1Mass, InitialConfiguration.Hip1Anchor, hip1Axis));
            BodyPart hip2 = Add(new BodyPart(hip2Type, hip1, InitialConfiguration.Hip2Translation,
                InitialConfiguration.Hip2Mass, InitialConfiguration.Hip2Anchor, InitialConfiguration.Hip2Axis));
            BodyPart thigh = Add(new BodyPart(thighType, hip2, InitialConfiguration.ThighTranslation,
                InitialConfiguration.ThighMass, InitialConfiguration.ThighAnchor, InitialConfiguration.ThighAxis));
            BodyPart shank = Add(new BodyPart(shankType, thigh, InitialConfiguration.ShankTranslation,
                InitialConfiguration.ShankMass, InitialConfiguration.ShankAnchor, InitialConfiguration.ShankAxis));
            BodyPart ankle = Add(new BodyPart(ankleType, shank, InitialConfiguration.AnkleTranslation,
                InitialConfiguration.AnkleMass, InitialConfiguration.AnkleAnchor, InitialConfiguration.AnkleAxis));
            // The foot ends the leg as a FrontalBodyPart with the foot's frontal points.
            Add(new FrontalBodyPart(footType, ankle, InitialConfiguration.FootTranslation, InitialConfiguration.FootMass,
                InitialConfiguration.FootAnchor, InitialConfiguration.FootAxis, InitialConfiguration.FootFrontalPoints));
        }
    }
}
