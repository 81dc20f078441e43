/*
 * Records a drag of one or more components so the move can be undone and redone. The constructor
 * snapshots each component's anchor point before the drag, and CaptureNewLocation snapshots it
 * after. Execute and UnExecute then reapply one snapshot or the other: images get their location
 * set directly, and lines are shifted vertex by vertex by the difference between the two anchors.
 * The first Execute does nothing, because the drag itself has already moved the components.
 */
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;
using SkiaSharp;

namespace VALMELIX.Controls
{
    public class MoveComponentCommand : IReversibleCommand
    {
        #region Fields

        private static ApplicationTextViewModel mAppText => Singleton.Instance.AppText;
        /// <summary>
        /// Index i of each location list matches component i only while every component is an image
        /// or a line, since other types add no entry.
        /// </summary>
        private readonly List<Component> mComponents = new List<Component>();
        private readonly List<SKPoint> mInitialLocation = new List<SKPoint>();
        private readonly List<SKPoint> mNewLocation = new List<SKPoint>();
        /// <summary>
        /// The first Execute arrives when the manager records the already finished drag, so it is
        /// skipped. Every later Execute is a redo.
        /// </summary>
        private bool mSkipFirstCall = true;
        #endregion

        #region Public methods
        /// <summary>
        /// A line's anchor is its first vertex, so a line passed here must have at least one
        /// vertex.
        /// </summary>
        public MoveComponentCommand(List<Component> componentsToMove)
        {
            mComponents.AddRange(componentsToMove);
            foreach (var component in mComponents)
            {
                if (component is ComponentImage image)
                {
                    mInitialLocation.Add(image.Location);
                }
                else if (component is ComponentLine line)
                {
                    mInitialLocation.Add(line.Vertices[0]);
                }
            }
        }

        /// <summary>
        /// Call this after the drag and before the command is handed to the manager. Each call
        /// appends another full set of locations, and only the first set is read.
        /// </summary>
        public void CaptureNewLocation()
        {
            foreach (var component in mComponents)
            {
                if (component is ComponentImage image)
                {
                    mNewLocation.Add(image.Location);
                }
                else if (component is ComponentLine line)
                {
                    mNewLocation.Add(line.Vertices[0]);
                }
            }
        }

        public void Execute()
        {
            if (mSkipFirstCall)
            {
                mSkipFirstCall = false;
                return;
            }
            for (int i = 0; i < mComponents.Count; i++)
            {
                var component = mComponents[i];
                if (component is ComponentImage image)
                {
                    image.Location = mNewLocation[i];
                }
                else if (component is ComponentLine line)
                {
                    // A line's shift is taken from its first vertex as delta = initial − new.
                    // Subtracting it moves every vertex by new − initial. Example: the anchor went
                    // from (10,10) to (15,12), so delta is (−5,−2) and a vertex at (20,30) goes to
                    // (25,32).
                    var deltaPos = new SKPoint();
                    foreach (var vertex in line.Vertices)
                    {
                        SKPoint location = vertex;
                        if (line.Vertices.IndexOf(vertex) == 0)
                        {
                            deltaPos = mInitialLocation[i] - mNewLocation[i];
                        }
                        location -= deltaPos;
                        vertex.MoveTo(location);
                    }
                }
            }
        }

        public void UnExecute()
        {
            for (int i = 0; i < mComponents.Count; i++)
            {
                var component = mComponents[i];
                if (component is ComponentImage image)
                {
                    image.Location = mInitialLocation[i];
                }
                else if (component is ComponentLine line)
                {
                    var deltaPos = new SKPoint();
                    foreach (var vertex in line.Vertices)
                    {
                        SKPoint location = vertex;
                        if (line.Vertices.IndexOf(vertex) == 0)
                        {
                            // This reverses Execute. Here delta = new − initial, so every vertex
                            // moves back by the amount the drag added.
                            deltaPos = mNewLocation[i] - mInitialLocation[i];
                        }
                        location -= deltaPos;
                        vertex.MoveTo(location);
                    }
                }
            }
        }

        /// <summary>
        /// A single component is named by its caption; several are reported only by their count.
        /// </summary>
        public override string ToString()
        {
            if (mComponents.Count == 1)
                return string.Format(mAppText.ComponentMovedText, mComponents[0].Caption);
            else
                return string.Format(mAppText.ComponentsMovedText, mComponents.Count);
        }
        #endregion
    }
}
