/*
 * Registers factories for generic elliptic-curve, Curve25519 and Ed25519 keys with Rebex's
 * AsymmetricKeyAlgorithm when ForceLoad runs.
 */
namespace Veltevik.LogViewer.AddOn.Networking
{
    using Veltevik.LogViewer.Common;
    using Rebex.Security.Cryptography;

    public class Ecc : IAddOn, IForceInitialize
    {
        public void ForceLoad()
        {
            // Each call passes a Create method group as a factory, not a built key object.
            AsymmetricKeyAlgorithm.Register(EllipticCurveAlgorithm.Create);
            AsymmetricKeyAlgorithm.Register(Curve25519.Create);
            AsymmetricKeyAlgorithm.Register(Ed25519.Create);
        }
    }
}
