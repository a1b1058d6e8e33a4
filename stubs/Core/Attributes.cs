// Stand-in for the suite's framework: the attribute that marks how far a member is shown to clients.
using System;

namespace Welririx.Core.Attributes
{
    /// <summary>
    /// Marks the visibility of a component member to clients; the stand-in only records it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class ClientVisibility : Attribute
    {
        public enum VisibilityLevel { None, Hidden, Hide, Free, VISIBLE, Conditional, Javascript, Protected, VisibleToSameFamily, Infrastructure }

        public ClientVisibility(VisibilityLevel p_enLevel)
        {
            Level = p_enLevel;
        }

        public VisibilityLevel Level { get; private set; }
    }
}
