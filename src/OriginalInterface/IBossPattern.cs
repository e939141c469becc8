/*
 * Boss contract: a status check given hpdata, plus attack and move patterns.
 */
using UnityEngine;

namespace OriginalInterface
{
    public interface IBossPattern
    {
        void StaitusCheck(float hpdata);
        void AtackPattern();
        void MovePattern();
    }
}
