/*
 * Records the drag of one line vertex. The constructor stores where the vertex started,
 * CaptureNewLocation stores where it ended, and undo or redo move it to one of those two points.
 * Vertex converts to SKPoint, so each assignment keeps a copy of its coordinates at that moment.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using VALMELIX.Helpers;
using SkiaSharp;

namespace VALMELIX.Controls
{
    public class MoveVertexCommand : IReversibleCommand
    {
        #region Fields
        private readonly Vertex mVertex;
        private readonly SKPoint mInitialLocation;
        private SKPoint mNewLocation;
        private bool mSkipFirstCall = true;

        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
        #endregion

        #region Public methods
        public MoveVertexCommand(Vertex vertexToMove)
        {
            mVertex = vertexToMove;
            mInitialLocation = mVertex;
        }

        public void CaptureNewLocation() => mNewLocation = mVertex;

        public void Execute()
        {
            // The vertex already sits at its new place when the manager records the command, so
            // the first call is skipped.
            if (mSkipFirstCall)
            {
                mSkipFirstCall = false;
                return;
            }
            mVertex.MoveTo(mNewLocation);
        }

        public void UnExecute() => mVertex.MoveTo(mInitialLocation);

        public override string ToString() => mAppText.VertexMovedText;
        #endregion
    }
}
