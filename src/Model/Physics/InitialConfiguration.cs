/*
 * Fixed mass and geometry constants for a jointed robot body: a mass for each body part, then, for
 * each hinge in the arm chain (shoulder, upperarm, elbow, lowerarm), the leg chain (hip1, hip2,
 * thigh, shank, ankle, foot) and the neck and head, a translation, an anchor and a rotation axis.
 * Two vertex arrays give a flat four-corner face for the lowerarm and for the foot box. Right and
 * left translation pairs mirror each other by flipping the sign of X, while the two hip axes
 * differ in the sign of Z instead. Every value is a const or a static readonly field set when the
 * type loads, so nothing here needs a call order.
 */
using System.Windows.Media.Media3D;

namespace RobotBehaviourEditor.Model.Physics
{ // ReSharper disable InconsistentNaming
    /// <summary>
    /// Holds only constants and static readonly values; it has no methods, and callers read the
    /// fields directly.
    /// </summary>
    internal static class InitialConfiguration
    {
        #region Member Variables

        // Mass distribution of our robot
        public const double
            TorsoMass = 1.217100024223327600,
            ShoulderMass = 0.070000000298023224,
            UpperarmMass = 0.15000000596046448,
            ElbowMass = 0.035000000149011612,
            LowerarmMass = 0.20000000298023224;
        /// <summary>
        /// Extents of the lowerarm box along X, Y and Z; the lowerarm vertices lie at half of each,
        /// ±0.025 in X and Z and 0.055 in Y, which puts them on the box's +Y face.
        /// </summary>
        private const double
            LowerarmSizeX = 0.05,
            LowerarmSizeY = 0.11,
            LowerarmSizeZ = 0.05;
        /// <summary>
        /// Masses of the leg segments, listed in chain order from the hip outwards to the foot.
        /// </summary>
        public const double
            Hip1Mass = 0.090000003576278689,
            Hip2Mass = 0.125,
            ThighMass = 0.27500000596046448,
            ShankMass = 0.22499999403953552,
            AnkleMass = 0.125,
            FootMass = 0.20000000298023224;
        /// <summary>
        /// Extents of the foot box; the foot vertices lie at half of each, ±0.04 in X and ±0.08 in
        /// Y, all on the plane z = -0.015, which is half the 0.03 thickness below the centre.
        /// </summary>
        private const double
            FootSizeX = 0.080000000000000002,
            FootSizeY = 0.160000000000000000,
            FootSizeZ = 0.030000000000000000;
        /// <summary>
        /// Masses of the neck and head, the last two parts in the mass distribution.
        /// </summary>
        public const double
            NeckMass = 0.050000000074505806,
            HeadMass = 0.34999999403953552;

        // The location of the hinges
        public static readonly Vector3D
            RightShoulderTranslation = new Vector3D(0.09799999743700027, 0, 0.07500000298023224),
            LeftShoulderTranslation = new Vector3D(-0.09799999743700027, 0, 0.07500000298023224),
            ShoulderAnchor = new Vector3D(0, 0, 0),
            ShoulderAxis = new Vector3D(1, 0, 0),
            RightUpperarmTranslation = new Vector3D(0.009999999776482582, 0.019999999552965164, 0),
            LeftUpperarmTranslation = new Vector3D(-0.009999999776482582, 0.019999999552965164, 0),
            UpperarmAnchor = new Vector3D(0, 0, 0),
            UpperarmAxis = new Vector3D(0, 0, 1),
            RightElbowTranslation = new Vector3D(-0.009999999776482582, ShoulderMass, 0.008999999612569809),
            LeftElbowTranslation = new Vector3D(0.009999999776482582, ShoulderMass, 0.008999999612569809),
            ElbowAnchor = new Vector3D(0, 0, 0),
            ElbowAxis = new Vector3D(0, 1, 0),
            LowerarmTranslation = new Vector3D(0, NeckMass, 0),
            LowerarmAnchor = new Vector3D(0, -0.05000000074505806, 0),
            LowerarmAxis = new Vector3D(0, 0, 1);

        // Frontal face vertices of the lower arm
        public static readonly Point3D[] LowerarmFrontalPoints =
        {
            new Point3D(0.025, 0.055, 0.025),
            new Point3D(-0.025, 0.055, 0.025),
            new Point3D(0.025, 0.055, -0.025),
            new Point3D(-0.025, 0.055,  -0.025),
        };

        // The location of the hinges
        public static readonly Vector3D
            RightHip1Translation = new Vector3D(0.054999999701976776, -0.009999999776482582, -0.11500000208616257),
            LeftHip1Translation = new Vector3D(-0.054999999701976776, -0.009999999776482582, -0.11500000208616257),
            Hip1Anchor = new Vector3D(0, 0, 0),
            RightHip1Axis = new Vector3D(-0.7070999741554260, 0, 0.70709997415542603),
            LeftHip1Axis = new Vector3D(-0.7070999741554260, 0, -0.70709997415542603),
            Hip2Translation = new Vector3D(0, 0, 0),
            Hip2Anchor = new Vector3D(0, 0, 0),
            Hip2Axis = new Vector3D(0, 1, 0),
            ThighTranslation = new Vector3D(0, 0.009999999776482582, -0.03999999910593033),
            ThighAnchor = new Vector3D(0, -0.009999999776482582, 0.03999999910593033),
            ThighAxis = new Vector3D(1, 0, 0),
            ShankTranslation = new Vector3D(0, 0.004999999888241291, -0.125),
            ShankAnchor = new Vector3D(0, -0.009999999776482582, 0.04500000178813934),
            ShankAxis = new Vector3D(1, 0, 0),
            AnkleTranslation = new Vector3D(0, -0.009999999776482582, -0.054999999701976776),
            AnkleAnchor = new Vector3D(0, 0, 0),
            AnkleAxis = new Vector3D(1, 0, 0),
            FootTranslation = new Vector3D(0, 0.029999999329447746, -0.03500000014901161),
            FootAnchor = new Vector3D(0, -0.029999999329447746, ElbowMass),
            FootAxis = new Vector3D(0, 1, 0);

        // Frontal face vertices of the foot 
        public static readonly Point3D[] FootFrontalPoints =
        {
            new Point3D(0.04, FootSizeX, -0.015),
            new Point3D(-0.04, FootSizeX, -0.015),
            new Point3D(0.04, -0.08, -0.015),
            new Point3D(-0.04, -0.08, -0.015),
        };

        // Neck and head axis/joint definition
        public static readonly Vector3D
            NeckTranslation = new Vector3D(0, 0, Hip1Mass),
            NeckAnchor = new Vector3D(0, 0, 0),
            NeckAxis = new Vector3D(0, 0, 1),
            HeadTranslation = new Vector3D(0, 0, 0.064999997615814209),
            HeadAnchor = new Vector3D(0, 0, -0.0049999998882412912),
            HeadAxis = new Vector3D(1, 0, 0);

        #endregion
    }
}
// ReSharper restore InconsistentNaming
