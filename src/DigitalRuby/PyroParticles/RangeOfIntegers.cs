using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Range of integers
    /// </summary>
	[Serializable]
	public struct RangeOfIntegers
	{
		/// <summary>
		/// Minimum value
		/// </summary>
		public int Minimum;

		/// <summary>
		/// Maximum value
		/// </summary>
		public int Maximum;
	}
}
