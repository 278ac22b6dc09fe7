/*
 * Empty internal class with only a no-argument constructor and no state.
 */
using UnityEngine;

internal class CurryBeefFlag
{
    public CurryBeefFlag()
    {
    }
}
