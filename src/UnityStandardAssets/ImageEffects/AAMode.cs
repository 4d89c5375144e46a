/*
 * Serializable enum naming anti-aliasing modes: three FXAA variants plus NFAA, SSAA and DLAA.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }
}
