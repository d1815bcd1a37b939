using UnityEngine.Rendering;
using Unity.Mathematics;

namespace Repeat.Core.Utility
{
    /// <summary>
    /// A probe's L2 spherical harmonics packed as the shader reads unity_SHCoefficients.
    /// </summary>
    public struct SHCoefficients
    {
        public float4 SHAr, SHAg, SHAb, SHBr, SHBg, SHBb, SHC;

        public SHCoefficients (SphericalHarmonicsL2 sh) {
            SHAr = Linear(sh, 0);
            SHAg = Linear(sh, 1);
            SHAb = Linear(sh, 2);
            SHBr = Quadratic(sh, 0);
            SHBg = Quadratic(sh, 1);
            SHBb = Quadratic(sh, 2);
            SHC = new float4(sh[0, 8], sh[1, 8], sh[2, 8], 1);
        }

        // The linear terms in x, y, z order, then the constant less the constant part of the z² term.
        static float4 Linear (SphericalHarmonicsL2 sh, int c) {
            return new float4(sh[c, 3], sh[c, 1], sh[c, 2], sh[c, 0] - sh[c, 6]);
        }

        static float4 Quadratic (SphericalHarmonicsL2 sh, int c) {
            return new float4(sh[c, 4], sh[c, 5], sh[c, 6] * 3, sh[c, 7]);
        }
    }
}
