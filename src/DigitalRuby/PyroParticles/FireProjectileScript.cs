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

    /// <summary>
    /// A fire effect that flies as a projectile. Its children that forward collisions hand them to
    /// it, and it reports each through its collision delegate.
    /// </summary>
    public class FireProjectileScript : FireBaseScript, ICollisionHandler
    {
        /// <summary>
        /// Called with the position where the projectile collided
        /// </summary>
        [HideInInspector]
        public FireProjectileCollisionDelegate CollisionDelegate;

        protected override void Start()
        {
            base.Start();
            for (int i = 0; i < transform.childCount; i++)
            {
                FireCollisionForwardScript forward = transform.GetChild(i).GetComponent<FireCollisionForwardScript>();
                if (forward != null)
                {
                    forward.CollisionHandler = this;
                }
            }
        }

        public void HandleCollision(GameObject obj, Collision c)
        {
            if (CollisionDelegate != null)
            {
                CollisionDelegate(this, obj.transform.position);
            }
        }
    }
}
