using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Interface for an object that can perform collision resolution
    /// </summary>
    public interface ICollisionHandler
    {
        /// <summary>
        /// Handle a collision
        /// </summary>
        /// <param name="obj">Game object</param>
        /// <param name="c">Collision</param>
        void HandleCollision(GameObject obj, Collision c);
    }
}
