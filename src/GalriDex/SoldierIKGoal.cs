using System;

namespace GalriDex
{
    /// <summary>
    /// Enum used for the ik goals on a soldier model
    /// </summary>
    public enum SoldierIKGoal
    {
        /// <summary>
        /// IK goals for a soldier.
        /// </summary>
        LeftHand, RightHand
    }
}
