/*
 * Holds the drawing settings of a shot effect and, for each firing angle, where that shot starts
 * and ends relative to a shooter. ComputeShotLocations reads marker entities from a level. For
 * each angle it finds a start entity, then the target entity and optionally a shoot-position
 * entity, and stores their offsets from the start's scene point. Angles that reuse another angle's
 * markers get these offsets mirrored. Results are stored in shotLocations, keyed by the loop
 * angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using System.Drawing;

namespace ZX.Components
{
    internal sealed class ZXShotEffetParameters
    {
        public ZXShotEffetParameters()
        {

        }

        public int duration = 20;
        public float scale = 0.6f;

        public PointF origin;
        public SizeF size;
        public DXProjectSprite sprite;
        public int frameRate = 11;

        public float opacity = 0.73f;
        public int fadeTime = 20;
        public int frameCount;
        public bool isMirrored;
        public bool isFlipped;
        public bool hasSecondaryShot = false;

        public DXObject.TBlendMode blendMode = DXObject.TBlendMode.Add;
        public float brightness = 1.5f;

        /// <summary>
        /// Keyed by angle in 18-degree steps from 0 to 342; ComputeShotLocations clears and refills
        /// it.
        /// </summary>
        public Dictionary<int, ShotLocationParameters> shotLocations = new Dictionary<int, ShotLocationParameters>();

        /// <summary>
        /// relativeEnd is only filled when the target has a shoot point; otherwise it keeps its
        /// default value.
        /// </summary>
        public struct ShotLocationParameters
        {
            public PointF relativeStart, relativeEnd;
            public SizeF entitySize;
            public float entityAngle;
            public bool isMirrored;
        }

        /// <summary>
        /// Stops at the first angle that has no start entity, keeping the entries already stored
        /// for smaller angles.
        /// </summary>
        public void ComputeShotLocations(DXLevel pLevel, ZXShotEffectType pType, bool pTargetHasShootPoint, bool pAreShotAngles)
        {
            if (pLevel == null)
                return;

            shotLocations.Clear();
            // Twenty angles, 0 through 342.
            for (int iA = 0; iA < 360; iA += 18)
            {
                float iAngle = iA;

                var iParams = new ShotLocationParameters();
                iParams.isMirrored = false;

                // With shot angles, some angles reuse the markers of another angle and are flagged
                // for mirroring. Angles 108 to 216 map to 360 minus (iA - 90), so 180 uses 270;
                // angles 54 to 90 map to 90 minus iA, so 72 uses 18.
                if (pAreShotAngles)
                {
                    if (iA == 216)
                    {
                        iAngle = 360 - 126; iParams.isMirrored = true;
                    }
                    if (iA == 198)
                    {
                        iAngle = 360 - 108; iParams.isMirrored = true;
                    }
                    if (iA == 180)
                    {
                        iAngle = 360 - 90; iParams.isMirrored = true;
                    }
                    if (iA == 162)
                    {
                        iAngle = 360 - 72; iParams.isMirrored = true;
                    }
                    if (iA == 144)
                    {
                        iAngle = 360 - 54; iParams.isMirrored = true;
                    }
                    if (iA == 126)
                    {
                        iAngle = 360 - 36; iParams.isMirrored = true;
                    }
                    if (iA == 108)
                    {
                        iAngle = 360 - 18; iParams.isMirrored = true;
                    }

                    if (iA == 54)
                    {
                        iAngle = 90 - 54; iParams.isMirrored = true;
                    }
                    if (iA == 72)
                    {
                        iAngle = 90 - 72; iParams.isMirrored = true;
                    }
                    if (iA == 90)
                    {
                        iAngle = 90 - 90; iParams.isMirrored = true;
                    }
                }

                // Matches the start entity by a name prefix equal to the effect type and by exact
                // entity angle.
                var iStart = pLevel.Entities.FirstOrDefault(x => x.Name != null && x.Name.StartsWith(pType.ToString()) && x.Angle == iAngle);

                if (iStart == null)
                    return;

                // All offsets below are measured from this scene point of the start entity.
                var iCenter = DXWorldGrid.ScenePointFromWorldPoint(iStart.Position, pLevel.NCells);

                if (pTargetHasShootPoint)
                {
                    // Marker names are "Target" or "TargetShootPos", then the type name, "0" and
                    // the angle, so the marker names for angle 234 end in "0234".
                    var iTarget = pLevel.Entities.FirstOrDefault(x => x.Name == "Target" + pType.ToString() + "0" + iAngle.ToString());
                    var iTargetShootPos = pLevel.Entities.FirstOrDefault(x => x.Name == "TargetShootPos" + pType.ToString() + "0" + iAngle.ToString());
                    iParams.relativeStart = iTarget.Position.Minus(iCenter);
                    iParams.relativeEnd = iTargetShootPos.Position.Minus(iCenter);
                    iParams.entitySize = iTarget.Size;
                    iParams.entityAngle = iTarget.GetComponent<DXComponentSceneObjectStateSerializable>().ObjectState.Angle;
                }
                else
                {
                    var iTarget = pLevel.Entities.FirstOrDefault(x => x.Name == "Target" + pType.ToString() + "0" + iAngle.ToString());
                    iParams.relativeStart = iTarget.Position.Minus(iCenter);
                    iParams.entitySize = iTarget.Size;
                    iParams.entityAngle = iTarget.GetComponent<DXComponentSceneObjectStateSerializable>().ObjectState.Angle;
                }

                if (iParams.isMirrored)
                {
                    // Reflects across the vertical axis: angle a becomes (180 - a) mod 360, so 30
                    // becomes 150, and X is negated, so 12 becomes -12.
                    iParams.entityAngle = DXMath.Mod(-iParams.entityAngle + 180, 360);
                    iParams.relativeStart.X -= 2 * iParams.relativeStart.X;

                    if (pTargetHasShootPoint)
                    {
                        iParams.relativeEnd.X -= 2 * iParams.relativeEnd.X;
                    }
                }

                // Stored under the loop angle rather than the remapped one, so key 180 holds the
                // mirrored data read from the 270 markers.
                shotLocations[iA] = iParams;
            }
        }
    }
}
