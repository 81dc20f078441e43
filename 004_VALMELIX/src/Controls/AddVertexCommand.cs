/*
 * Inserts a given vertex into a line's vertex list at a fixed index and takes it out again on
 * undo, as one reversible edit step whose history label comes from the shared application text.
 */
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    public class AddVertexCommand : IReversibleCommand
    {
        #region Fields
        private readonly Vertex mVertex;
        private readonly ComponentLine mLine;
        private readonly int mVertexIndex;

        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
        #endregion

        #region Public methods
        public AddVertexCommand(ComponentLine line, Vertex vertexToAdd, int vertexIndex)
        {
            mVertex = vertexToAdd;
            mLine = line;
            mVertexIndex = vertexIndex;
        }

        public void Execute() => mLine.Vertices.Insert(mVertexIndex, mVertex);

        /// <summary>
        /// Undo removes the vertex by reference rather than by index, so it is found wherever it
        /// sits in the list by then.
        /// </summary>
        public void UnExecute() => mLine.Vertices.Remove(mVertex);

        public override string ToString() => mAppText.VertexAddedText;
        #endregion
    }
}
