/*
 * Serializable enum with explicit values 0 and 1, choosing screen or additive bloom blending.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }
}
