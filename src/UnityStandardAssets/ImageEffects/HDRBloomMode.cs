/*
 * Serializable three-way setting for HDR bloom: automatic, forced on or forced off.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [Serializable]
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }
}
