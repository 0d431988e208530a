using System;

using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Delegate for when fire projectile collides
    /// </summary>
    /// <param name="script">Fire projectile script</param>
    /// <param name="pos">Position of collision</param>
    public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);
}
