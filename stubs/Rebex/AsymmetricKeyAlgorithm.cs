// Stands in for the key-algorithm registry of the Rebex libraries, which need a paid licence and
// are not used here. It holds only what the networking add-on calls (Register and the three
// factories) and the lookup through the registered factories that a registry exists for. The
// algorithms themselves are not implemented: a factory only says which names it knows.
using System;
using System.Collections.Generic;

namespace Rebex.Security.Cryptography
{
    public abstract class AsymmetricKeyAlgorithm
    {
        private static readonly List<Func<string, object>> Factories = new List<Func<string, object>>();

        public string Name { get; }

        protected AsymmetricKeyAlgorithm(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Adds a factory; registering the same factory again changes nothing.
        /// </summary>
        public static void Register(Func<string, object> factory)
        {
            lock (Factories)
            {
                if (!Factories.Contains(factory))
                    Factories.Add(factory);
            }
        }

        /// <summary>
        /// Asks the registered factories in turn; null when none knows the name.
        /// </summary>
        public static object CreateInstance(string algorithmName)
        {
            lock (Factories)
            {
                foreach (var factory in Factories)
                {
                    var algorithm = factory(algorithmName);
                    if (algorithm != null)
                        return algorithm;
                }
            }
            return null;
        }

        protected static bool Knows(string[] names, string algorithmName)
        {
            return Array.IndexOf(names, algorithmName) >= 0;
        }
    }

    public sealed class EllipticCurveAlgorithm : AsymmetricKeyAlgorithm
    {
        private static readonly string[] Names = { "ecdsa-sha2-nistp256", "ecdsa-sha2-nistp384", "ecdsa-sha2-nistp521", "ecdh-sha2-nistp256", "ecdh-sha2-nistp384", "ecdh-sha2-nistp521" };

        private EllipticCurveAlgorithm(string name) : base(name) { }

        public static object Create(string algorithmName)
        {
            return Knows(Names, algorithmName) ? new EllipticCurveAlgorithm(algorithmName) : null;
        }
    }

    public sealed class Curve25519 : AsymmetricKeyAlgorithm
    {
        private static readonly string[] Names = { "curve25519-sha256", "curve25519-sha256@libssh.org" };

        private Curve25519(string name) : base(name) { }

        public static object Create(string algorithmName)
        {
            return Knows(Names, algorithmName) ? new Curve25519(algorithmName) : null;
        }
    }

    public sealed class Ed25519 : AsymmetricKeyAlgorithm
    {
        private static readonly string[] Names = { "ssh-ed25519" };

        private Ed25519(string name) : base(name) { }

        public static object Create(string algorithmName)
        {
            return Knows(Names, algorithmName) ? new Ed25519(algorithmName) : null;
        }
    }
}
