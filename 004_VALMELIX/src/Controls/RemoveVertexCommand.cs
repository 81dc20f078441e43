/*
 * Removes a set of vertices from a line as an undoable step. The constructors record each vertex
 * with the index it has before removal, kept in ascending order. Execute removes the vertices by
 * reference, and UnExecute inserts them back in ascending index order.
 */
using System;
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    public class RemoveVertexCommand : IReversibleCommand
    {
        private readonly ComponentLine mLine;
        /// <summary>
        /// Sorting by original index lets reinsertion restore positions. For example, removing
        /// indices 1 and 3 of A,B,C,D,E leaves A,C,E; inserting B at 1 gives A,B,C,E, and inserting
        /// D at 3 gives A,B,C,D,E.
        /// </summary>
        private readonly SortedDictionary<int, Vertex> mVertices = new SortedDictionary<int, Vertex>();

        public RemoveVertexCommand(ComponentLine line, IEnumerable<Vertex> verticesToRemove)
        {
            mLine = line;
            foreach (var v in verticesToRemove)
            {
                int index = line.Vertices.IndexOf(v);
                // Indices are read from the line before anything is removed, so they refer to the
                // original order.
                mVertices.Add(index, v);
            }
        }

        public RemoveVertexCommand(ComponentLine line, Vertex vertexToRemove)
        {
            mLine = line;
            int index = line.Vertices.IndexOf(vertexToRemove);
            mVertices = new SortedDictionary<int, Vertex>
            {
                { index, vertexToRemove }
            };
        }

        public void Execute()
        {
            foreach (var v in mVertices.Values)
            {
                mLine.Vertices.Remove(v);
            }
        }

        public void UnExecute()
        {
            foreach (var v in mVertices)
            {
                mLine.Vertices.Insert(v.Key, v.Value);
            }
        }

        public override string ToString()
        {
            if (mVertices.Count == 1)
            {
                return mAppText.VertexRemovedText;
            }
            else
            {
                return string.Format(mAppText.VerticesRemovedText, mVertices.Count);
            }
        }
        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
    }
}
