using System;

namespace GalriDex
{
    /// <summary>
    /// Enum used for the ik goals on a villager model
    /// </summary>
    public enum VillagerIKGoal
    {
        /// <summary>
        /// IK goals for a villager.
        /// </summary>
        LeftHand, RightHand
    }
}
