/*
 * Two event delegates: one carries a changed property's name with its old and new values as
 * object, and the other carries a line and the vertices removed from it.
 */
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using System.Collections.Generic;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public delegate void ComponentPropertyChangedEventHandler(Component sender, string propertyName, object oldValue, object newValue);
    public delegate void VerticesRemovedEventHandler(ComponentLine line, IEnumerable<Vertex> vertices);
}
