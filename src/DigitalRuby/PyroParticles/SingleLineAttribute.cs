/*
 * A property attribute holding one read-only tooltip string, which is set only through its
 * constructor.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class SingleLineAttribute : PropertyAttribute
    {
        public SingleLineAttribute(string tooltip)
        {
            Tooltip = tooltip;
        }

        public string Tooltip { get; private set; }
    }
}
