using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Delegate for when meteor collides
    /// </summary>
    /// <param name="script">Meteor swarm script</param>
    /// <param name="meteor">Meteor object</param>
    public delegate void MeteorSwarmCollisionDelegate(MeteorSwarmScript script, GameObject meteor);
}
