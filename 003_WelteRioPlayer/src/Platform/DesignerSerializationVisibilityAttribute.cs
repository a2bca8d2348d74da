/*
 * Lets members be marked with a DesignerSerializationVisibility value; the constructor discards
 * its argument, so the attribute carries no state.
 */
using System;

namespace WelteRio.Player.Platform
{
    /// <summary>SL3 compiler hack</summary>
    internal sealed class DesignerSerializationVisibilityAttribute : Attribute
    {
        public DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility visibility )
        {}
    }
}
