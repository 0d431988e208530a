/*
 * Passes every collision this object receives to the assigned handler, together with this game
 * object.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireCollisionForwardScript : MonoBehaviour
    {
        public ICollisionHandler CollisionHandler;
        public void OnCollisionEnter(Collision col)
        {
            CollisionHandler.HandleCollision(this.gameObject, col);
        }
    }
}
