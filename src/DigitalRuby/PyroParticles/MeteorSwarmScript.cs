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

    /// <summary>
    /// A fire effect of falling meteors; it reports each meteor's collision through its collision
    /// delegate.
    /// </summary>
    public class MeteorSwarmScript : FireBaseScript, ICollisionHandler
    {
        /// <summary>
        /// Called with the meteor that collided
        /// </summary>
        [HideInInspector]
        public MeteorSwarmCollisionDelegate CollisionDelegate;

        public void HandleCollision(GameObject obj, Collision c)
        {
            if (CollisionDelegate != null)
            {
                CollisionDelegate(this, obj);
            }
        }
    }
}
