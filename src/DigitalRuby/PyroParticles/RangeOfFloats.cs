using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Range of floats
    /// </summary>
	[Serializable]
	public struct RangeOfFloats
	{
        /// <summary>
        /// Minimum value
        /// </summary>
        public float Minimum;

        /// <summary>
        /// Maximum value
        /// </summary>
		public float Maximum;
	}
}
