/*
 * Renders and edits a function block diagram on a SkiaSharp surface: a white grid document holding
 * components, plus wires made of nodes and edges grouped into nets, all taken from the
 * FBDEditorViewModel found in the DataContext. Mouse and keyboard handlers share one mode field,
 * so each press, move and release is read according to the mode the previous event left, and each
 * handler ends by invalidating the visual so OnPaintSurface redraws from that shared state. Screen
 * points become document units through the inverse of the translate-then-pivot-scale transform
 * used when painting, and most positions are snapped to the grid before being applied. Wire
 * drawing builds a temporary node list that OnMouseMove reshapes, Space reshapes or re-routes, and
 * a final click commits into the model before UpdateNets runs.
 */
using VALMELIX.ViewModels;
using VALMELIX.Helpers;
using SkiaSharp;
using SkiaSharp.Views.WPF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using VALMELIX.Controls.FbdEditor;
using Point = System.Windows.Point;
using Vector = System.Windows.Vector;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VALMELIX.ViewModels.Commands;
using SkiaSharp.Views.Desktop;
using Component = VALMELIX.Controls.FbdEditor.Component;

namespace VALMELIX.Controls
{
	internal class FbdCanvas : SKElement, INotifyPropertyChanged
	{
		/// <summary>
		/// Interaction state; the mouse and key handlers each branch on it, and it returns to
		/// Normal in OnMouseUp, on Escape or in CancelWireDrawing.
		/// </summary>
		private enum Mode
		{
			Normal,
			Selection,
			WireDrawing,
			VertexMoving,
			VertexPreview,
			ComponentMoving,
			SegmentMoving,
		}

		/// <summary>
		/// Routing of the pending wire leg: Direct keeps a start and a moving end, RightAngle adds
		/// one corner and RightAngleExt two, which fixes how many trailing nodes OnMouseMove and
		/// Space read.
		/// </summary>
		private enum DrawingMode
		{
			Direct,
			RightAngle,
			RightAngleExt,
		}

		private DrawingMode mDrawingMode = DrawingMode.RightAngle;
		/// <summary>
		/// When true the right-angle leg leaves the start node horizontally first, then turns
		/// vertical; false gives vertical first.
		/// </summary>
		private bool mHvDrawing;
		private Mode mMouseMode = Mode.Normal;

		/// <summary>
		/// Document size in document units; the white area and grid lines cover only this
		/// rectangle.
		/// </summary>
		private SKSize mDocumentDimensions = new SKSize(640, 480);
		/// <summary>
		/// Spacing of grid lines and of GetNearestGridPoint snapping, in document units.
		/// </summary>
		private float mGridStep = 1f;
		private readonly SKColor mBackGroundColor = SKColors.LightGray;
		/// <summary>
		/// Zoom pivot in document coordinates; with mDocumentLocation and mScale it gives screen =
		/// location + scale*doc - origin*(scale-1).
		/// </summary>
		private SKPoint mScaleOrigin = new SKPoint(0f, 0f);
		/// <summary>
		/// Document-space point of the last press; drags measure their offset from it.
		/// </summary>
		private SKPoint mClickPoint = new SKPoint(0f, 0f);
		/// <summary>
		/// Translation in device-independent pixels applied before scaling; panning changes only
		/// this.
		/// </summary>
		private SKPoint mDocumentLocation = new SKPoint(90f, 90f);
		/// <summary>
		/// Offset of the press from mDocumentLocation, used to keep the grabbed point under the
		/// pointer while right-dragging.
		/// </summary>
		private SKPoint mDocumentClickOffset = new SKPoint(0f, 0f);
		private SKRect mSelectionRectangle = SKRect.Empty;
		/// <summary>
		/// Positions at the start of a drag, so moves are applied as one offset from them and
		/// Escape can put items back.
		/// </summary>
		private readonly Dictionary<Component, SKPoint> mComponentInitialLocation = new Dictionary<Component, SKPoint>();
		private readonly Dictionary<Node, SKPoint> mVertexInitialLocation = new Dictionary<Node, SKPoint>();
		/// <summary>
		/// Last pointer position in document units, refreshed on move and read by zoom, painting
		/// and click handling.
		/// </summary>
		private SKPoint mMousePoint;

		public float Scale
		{
			get { return mScale; }
			set { Set(ref mScale, value); }
		}
		/// <summary>
		/// Pixels per document unit; OnMouseWheel keeps it at 0.25 or above.
		/// </summary>
		private float mScale = 10f;

		public string DebugText { get { return mDebugText; } set { Set(ref mDebugText, value); } }
		private string mDebugText;
		private FBDEditorViewModel mModel;
		private Node mHoveredNode;
		/// <summary>
		/// Vertex inserted by an Alt-click and dragged until the button is released.
		/// </summary>
		private Vertex mNewVertex;
		private Edge mHoveredEdge;
		/// <summary>
		/// Wire under construction: the first entry is an existing model node, the rest are new
		/// vertices that join the model only when the wire is finished.
		/// </summary>
		private List<Node> mNewWireNodes = new List<Node>();
		/// <summary>
		/// Position used by the drawing cursor and new vertices; snapped to a hovered node, the
		/// closest edge point or the grid.
		/// </summary>
		private SKPoint mCursorLocation;
		/// <summary>
		/// Crosshair 20 units across, later drawn at 1/mScale so it keeps a constant size on
		/// screen.
		/// </summary>
		private static readonly SKPath mDrawingCursor = SKPath.ParseSvgPathData("M -10 0 H 10 M 0 -10 V 10");

		public FbdCanvas()
		{
            // IgnorePixelScaling makes the canvas work in the same device-independent units WPF
            // uses for mouse positions; Focusable is needed for the key handlers.
            AllowDrop = true;
			IgnorePixelScaling = true;
			Focusable = true;

			StartWireDrawingCommand = new Command(StartWireDrawing);
			DataContextChanged += FbdCanvas_DataContextChanged;
		}

		/// <summary>
		/// A DataContext that is not an FBDEditorViewModel leaves the previous model in place;
		/// painting and input use mModel without a null check, so a model must be set before the
		/// control is shown or used.
		/// </summary>
		private void FbdCanvas_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var model = e.NewValue as FBDEditorViewModel;
			if (model != null)
			{
				mModel = model;
			}
		}

		/// <summary>
		/// Accepts a dragged Type, creates it, places it at the drop point snapped to the grid,
		/// then annotates and rebuilds nets.
		/// </summary>
		protected override void OnDrop(DragEventArgs e)
		{
			var data = e.Data.GetData(DataFormats.Serializable);
			var type = data as Type;
			if (type != null)
			{
				var point = e.GetPosition(this).ToSKPoint();
				// Inverse of the paint transform: with location (90,90), origin (0,0) and scale
				// 10, pixel (190,140) becomes document point (10,5).
				point = (point - mDocumentLocation + mScaleOrigin.Scale(mScale - 1)).Scale(1 / mScale);
				// Types without a public parameterless constructor are ignored.
				var cons = type.GetConstructor(new Type[] { });
				if (cons != null)
				{
					var component = (Component)cons.Invoke(new object[] { });
					component.Location = GetNearestGridPoint(point);
					mModel.AddComponent(component, true);
					mModel.Annotate();
					mModel.UpdateNets();
				}
			}
		}

		/// <summary>
		/// Fills the document white and draws grid lines every mGridStep units; stroke width 0
		/// gives hairlines that stay one pixel wide at any zoom.
		/// </summary>
		public void DrawDocument(SKCanvas canvas)
		{
			using (var gridPaint = new SKPaint { Color = new SKColor(0xFFEEEEEE), StrokeWidth = 0, IsStroke = true })
			{
				canvas.DrawRect(0, 0, mDocumentDimensions.Width, mDocumentDimensions.Height, new SKPaint { Color = SKColors.White });

				for (float x = 0; x < mDocumentDimensions.Width; x += mGridStep)
				{
					canvas.DrawLine(x, 0, x, mDocumentDimensions.Height, gridPaint);
				}

				for (float y = 0; y < mDocumentDimensions.Height; y += mGridStep)
				{
					canvas.DrawLine(0, y, mDocumentDimensions.Width, y, gridPaint);
				}
			}
		}

		/// <summary>
		/// Draws in z-order: document, components, edges, nodes with hover or new-vertex markers,
		/// the pending wire, then the overlay for the current mode, all inside one saved transform.
		/// </summary>
		protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
		{
			using (var canvas = e.Surface.Canvas)
			{
				canvas.Clear(mBackGroundColor);
				canvas.Save();

				// Translate, then scale about the pivot; every screen-to-document conversion in
				// this class inverts exactly this pair.
				canvas.Translate(mDocumentLocation);
				canvas.Scale(mScale, mScaleOrigin);
					
				DrawDocument(canvas);

				foreach (var component in mModel.Components)
				{
					component.Draw(canvas);
				}

				if (mModel.Nets != null)
				{
					foreach (var net in mModel.Nets)
					{
						foreach (var segment in net.Edges)
						{
							// Edges are highlighted when selected or under the pointer.
							segment.Draw(canvas, segment.IsSelected || segment == mHoveredEdge);
						}

						foreach (var node in net.Nodes)
						{
							node.Draw(canvas);

							if (mHoveredNode == node)
							{
								// The black ring is drawn first and the white fill over it at the
								// same radius, so only the outer half of the stroke shows as a
								// rim.
								canvas.DrawCircle(node, 0.5f, new SKPaint { Color = SKColors.Black, IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = 0.1f });
								canvas.DrawCircle(node, 0.5f, new SKPaint { Color = SKColors.White, IsAntialias = true, Style = SKPaintStyle.Fill });
							}
							else if (node == mNewVertex)
							{
								using (var br = new SKPaint())
								{
									br.Color = SKColors.Black;
									br.IsAntialias = true;
									br.Style = SKPaintStyle.Fill;
									canvas.DrawCircle(mNewVertex, 0.7f, br);
									br.Color = new SKColor(0x00, 0xA9, 0xFF);
									canvas.DrawCircle(mNewVertex, 0.5f, br);
								}
							}
						}
					}
				}

				// Pending wire as a dashed polyline through mNewWireNodes in order; an empty list
				// draws nothing.
				using (var path = new SKPath())
				{
					for (int i = 0; i < mNewWireNodes.Count; i++)
					{
						var node = mNewWireNodes[i];
						if (i == 0)
						{
							path.MoveTo(node);
						}
						else
						{
							path.LineTo(node);
						}
					}

					using (var paint = new SKPaint { Color = SKColors.Black, PathEffect = SKPathEffect.CreateDash(new float[] { 0.5f, 0.5f }, 1.0f), IsAntialias = true, StrokeWidth = 0.2f, StrokeCap = SKStrokeCap.Round, IsStroke = true })
					{
						canvas.DrawPath(path, paint);
					}
				}

				if (mMouseMode == Mode.WireDrawing)
				{
					// The crosshair is drawn in screen units; it turns green when the cursor sits
					// on a node or edge a click would connect to, red otherwise.
					canvas.Save();
					canvas.Translate(mCursorLocation);
					canvas.Scale(1.0f / mScale);
					using (var paint = new SKPaint { Color = SKColors.White, IsStroke = true, StrokeWidth = 5, StrokeCap = SKStrokeCap.Round, IsAntialias = true })
					{
						canvas.DrawPath(mDrawingCursor, paint);
						paint.StrokeWidth = 2;
						var hover = mHoveredNode != null || mHoveredEdge != null;
						paint.Color = hover ? SKColors.LimeGreen : SKColors.Red;
						canvas.DrawPath(mDrawingCursor, paint);
					}
					canvas.Restore();
				}

				if (mMouseMode == Mode.Selection && mSelectionRectangle != SKRect.Empty)
				{
					using (var selectionPaint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 0, IsAntialias = true })
					{
						using (var fillPaint = new SKPaint { Style = SKPaintStyle.Fill })
						{
							// A rightward drag (blue) selects only items fully inside, a leftward
							// one (green) anything touching, matching the rule in OnMouseMove.
							var dir = mMousePoint.X > mClickPoint.X;
							selectionPaint.Color = dir ? SKColors.Blue : SKColors.Green;
							fillPaint.Color = dir ? SKColors.LightBlue.WithAlpha(0x7F) : SKColors.LightGreen.WithAlpha(0x7F);
							canvas.DrawRect(mSelectionRectangle, fillPaint);
							canvas.DrawRect(mSelectionRectangle, selectionPaint);
						}
					}
				}

				// Shows where an Alt-click would insert a vertex on the hovered edge.
				if (mMouseMode == Mode.VertexPreview && mHoveredEdge != null)
				{
					using (var br = new SKPaint())
					{
						br.Color = SKColors.Black;
						br.IsAntialias = true;
						br.Style = SKPaintStyle.Fill;
						canvas.DrawCircle(mCursorLocation, 0.7f, br);
						br.Color = new SKColor(0x00, 0xA9, 0xFF);
						canvas.DrawCircle(mCursorLocation, 0.5f, br);
					}
				}
				
				canvas.Restore();
			}

			// Refreshed on every paint; Set raises PropertyChanged only when the text differs.
			DebugText = $"Mouse: {mMousePoint}\nDocument location: {mDocumentLocation}\nScale origin: {mScaleOrigin}\ndelta: {mMousePoint - mScaleOrigin}\nScale: {mScale}\nDrawing mode: {mDrawingMode}";
		}

		/// <summary>
		/// Ctrl+wheel zooms about the last pointer point; otherwise the wheel pans 15 pixels per
		/// notch, vertically or horizontally with Shift. Math.Sign counts each event as one notch
		/// whatever its magnitude.
		/// </summary>
		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			var delta = Math.Sign(e.Delta);

			if (KeyHelper.IsCtrlPressed)
			{
				// Shifting the location by (mouse - origin)*(scale-1) before moving the pivot to
				// the mouse keeps that point on the same pixel: old and new transforms both map it
				// to location + mouse + (mouse - origin)*(scale-1).
				mDocumentLocation.Offset((mMousePoint - mScaleOrigin).Scale(mScale - 1));

				// Each notch changes the scale by 5%, so 10 becomes 10.5 or 9.5.
				mScale *= 1 + delta * 0.05f;
				if (mScale < 0.25f)
				{
					mScale = 0.25f;
				}

				mScaleOrigin = mMousePoint;
			}
			else
			{
				var p = e.GetPosition(this).ToSKPoint();
				// Updates the document-space pointer position later used as the zoom pivot.
				mMousePoint = (p - mDocumentLocation + mScaleOrigin.Scale(mScale - 1)).Scale(1 / mScale);

				if (KeyHelper.IsShiftPressed)
				{
					mDocumentLocation.X += 15 * delta;
				}
				else
				{
					mDocumentLocation.Y += 15 * delta;
				}
			}

			InvalidateVisual();
		}

		/// <summary>
		/// Records the press, then acts by mode: Normal updates selection and picks the drag mode,
		/// WireDrawing starts, extends or finishes a wire, VertexPreview splits the hovered edge.
		/// Mouse capture keeps the following moves and the release coming here.
		/// </summary>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			var point = e.GetPosition(this).ToSKPoint();
			mDocumentClickOffset = point - mDocumentLocation;
			mClickPoint = (point - mDocumentLocation + mScaleOrigin.Scale(mScale - 1)).Scale(1 / mScale);

			if (mMouseMode == Mode.Normal)
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					mComponentInitialLocation.Clear();
					mVertexInitialLocation.Clear();

					// A single click on an edge selects only that edge and prepares to move its
					// nodes; a double click selects every edge in the same net.
					if (mHoveredEdge != null)
					{
						if (e.ClickCount == 1)
						{
							foreach (var item in mModel.Edges)
							{
								item.IsSelected = item == mHoveredEdge;
							}
							mMouseMode = Mode.SegmentMoving;

							foreach (var node in mHoveredEdge.Nodes)
							{
								mVertexInitialLocation.Add(node, node);
							}
						}
						else
						{
							foreach (var item in mModel.Edges)
							{
								item.IsSelected = item.Net == mHoveredEdge.Net;
							}
						}
					}
					else if (!mModel.Components.ToList().Exists(c => c.IsHover))
					{
						foreach (var item in mModel.Edges)
						{
							item.IsSelected = false;
						}
					}

					// Hover is recomputed at the click point itself.
					var hovered = new List<Component>();
					foreach (var component in mModel.Components)
					{
						component.IsHover = component.GlobalBounds.Contains(mClickPoint);

						if (component.IsHover)
						{
							hovered.Add(component);
						}
					}

					if (hovered.Any())
					{
						// Ctrl toggles each component under the pointer; without Ctrl, clicking an
						// unselected one replaces the selection, while clicking one already
						// selected keeps the group so it drags together.
						if (KeyHelper.IsCtrlPressed)
						{
							hovered.ForEach(c => c.IsSelected = !c.IsSelected);
						}
						else if (!hovered.Exists(c => c.IsSelected))
						{
							mModel.Components.ForEach(c => c.IsSelected = c.IsHover);
						}
					}
					else
					{
						// Clicking empty space clears component selection unless Ctrl is held.
						foreach (var component in mModel.Components)
						{
							if (!KeyHelper.IsCtrlPressed)
							{
								component.IsSelected = false;
							}
						}
					}

					// Start positions of everything selected are stored so the drag moves them all
					// by the same offset.
					foreach (var item in mModel.Components)
					{
						if (item.IsSelected)
						{
							mComponentInitialLocation.Add(item, item.Location);
						}
					}

					foreach (var segment in mModel.Edges)
					{
						if (segment.IsSelected)
						{
							foreach (var node in segment.Nodes.OfType<Vertex>())
							{
								// A vertex shared by two selected edges is met twice; the check
								// keeps Dictionary.Add from throwing on the duplicate key.
								if (!mVertexInitialLocation.ContainsKey(node))
								{
									mVertexInitialLocation.Add(node, node);
								}
							}
						}
					}

					// A hovered node wins and starts a vertex drag; nothing hovered starts a
					// rubber-band selection; otherwise a component was hit and the selection
					// moves, unless an edge press already chose SegmentMoving.
					if (mHoveredNode != null)
					{
						mMouseMode = Mode.VertexMoving;
						mVertexInitialLocation.Add(mHoveredNode, mHoveredNode);
					}
					else if (mHoveredNode == null && mHoveredEdge == null && hovered.Count == 0)
					{
						mSelectionRectangle = SKRect.Empty;
						mMouseMode = Mode.Selection;
					}
					else if (mMouseMode != Mode.SegmentMoving)
					{
						mMouseMode = Mode.ComponentMoving;
					}
				}
				else if (e.RightButton == MouseButtonState.Pressed)
				{
					// Right-click on a vertex with at most two edges deletes it: each edge is
					// detached from its other endpoint and removed, and when the two neighbours
					// are not already adjacent one edge joins them so the wire stays connected.
					if (mHoveredNode is Vertex vertex)
					{
						if (vertex.Edges.Count <= 2)
						{
							List<Node> nodes = new List<Node>();
							foreach (var segment in vertex.Edges.ToList())
							{
								foreach (var node in segment.Nodes)
								{
									if (node != vertex)
									{
										node.Edges.Remove(segment);
										nodes.Add(node);
									}
								}
								mModel.Edges.Remove(segment);
							}
							mModel.Nodes.Remove(vertex);
							var adj = vertex.AdjacentNodes.ToList();
							if (adj.Count == 2 && !adj[0].IsAdjacentWith(adj[1]))
							{
								Edge newSegment = new Edge(nodes[0], nodes[1]);
								mModel.Edges.Add(newSegment);
							}
							vertex.Edges.Clear();
						}

						mModel.UpdateNets();
					}
				}
			}
			else if (mMouseMode == Mode.WireDrawing)
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					if (mNewWireNodes.Count == 0)
					{
						// Starting on an edge splits it at the snapped cursor point with a new
						// vertex, which then serves as the wire's start node.
						if (mHoveredEdge != null)
						{
							var vertex = new Vertex(mCursorLocation);
							mModel.Nodes.Add(vertex);
							var segNodes = mHoveredEdge.Nodes;
							mModel.RemoveEdge(mHoveredEdge);
							mModel.AddEdge(segNodes[0], vertex);
							mModel.AddEdge(vertex, segNodes[1]);
							mHoveredNode = vertex;
						}

						// With no node or edge under the cursor the first click does nothing.
						// Otherwise the list gets the start node plus a corner and end vertex by
						// mode, e.g. [start, corner, end] for RightAngle.
						if (mHoveredNode != null)
						{
							Vertex vertex = new Vertex(mCursorLocation);
							mNewWireNodes.Add(mHoveredNode);
							mNewWireNodes.Add(vertex);

							if (mDrawingMode == DrawingMode.RightAngle)
							{
								vertex = new Vertex(mCursorLocation);
								mNewWireNodes.Add(vertex);
							}

							if (mDrawingMode == DrawingMode.RightAngleExt)
							{
								vertex = new Vertex(mCursorLocation);
								mNewWireNodes.Add(vertex);
								vertex = new Vertex(mCursorLocation);
								mNewWireNodes.Add(vertex);
							}
						}
					}
					else
					{
						// A click on empty space fixes the current leg: a new end vertex is
						// appended so the previous end stays as a bend, and flipping mHvDrawing
						// keeps the segment already drawn at its orientation.
						if (mHoveredEdge == null && mHoveredNode == null)
						{
							var vertex = new Vertex(mMousePoint);
							mNewWireNodes.Add(vertex);
							mHvDrawing = !mHvDrawing;
						}

						// Ending on an edge splits it so the wire can attach to the new vertex.
						if (mHoveredEdge != null)
						{
							var vertex = new Vertex(mCursorLocation);
							mModel.Nodes.Add(vertex);
							var segNodes = mHoveredEdge.Nodes;
							mModel.RemoveEdge(mHoveredEdge);
							mModel.AddEdge(segNodes[0], vertex);
							mModel.AddEdge(vertex, segNodes[1]);
							mHoveredNode = vertex;
						}

						if (mHoveredNode != null)
						{
							// The moving end vertex is replaced by the node the wire ends on.
							mNewWireNodes.Remove(mNewWireNodes.Last());
							mNewWireNodes.Add(mHoveredNode);

							// Middle nodes on one line with both neighbours are dropped; the index
							// only advances when nothing was removed, so runs collapse: [A, v1,
							// v2, B] with A, v1, v2 on one horizontal line becomes [A, v2, B].
							for (int i = 0; i < mNewWireNodes.Count - 2;)
							{
								var node1 = mNewWireNodes[i];
								var node2 = mNewWireNodes[1 + i];
								var node3 = mNewWireNodes[2 + i];
								if (node2.OnSameLineWith(node1, node3))
								{
									mNewWireNodes.Remove(node2);
								}
								else
								{
									i++;
								}
							}

							// Only interior nodes are added, since both ends already belong to the
							// model.
							for (int i = 1; i < mNewWireNodes.Count - 1; i++)
							{
								var node = mNewWireNodes[i];
								mModel.Nodes.Add(node);
							}

							// Consecutive nodes become edges, then the list is cleared and nets
							// rebuilt; the mode stays WireDrawing for the next wire.
							for (int i = 0; i < mNewWireNodes.Count - 1; i++)
							{
								Edge segment = new Edge(mNewWireNodes[i], mNewWireNodes[i + 1]);
								mModel.Edges.Add(segment);
							}

							mNewWireNodes.Clear();
							mModel.UpdateNets();
						}
					}
				}
				else if (e.RightButton == MouseButtonState.Pressed)
				{
					CancelWireDrawing();
				}
			}
			else if (mMouseMode == Mode.VertexPreview && mHoveredEdge != null)
			{
				// The endpoints are read before the edge is removed; the inserted vertex is kept
				// as mNewVertex so moves drag it until release.
				var segNodes = mHoveredEdge.Nodes;
				Vertex vertex = new Vertex(mCursorLocation);
				mModel.Nodes.Add(vertex);
				mModel.AddEdge(segNodes[0], vertex);
				mModel.AddEdge(vertex, segNodes[1]);
				mModel.RemoveEdge(mHoveredEdge);
				mHoveredEdge = null;
				mNewVertex = vertex;
				mModel.UpdateNets();
			}

			InvalidateVisual();
			CaptureMouse();
		}

		/// <summary>
		/// Converts the pointer to document units, then by mode updates hover, the pending wire's
		/// shape, the selection or the dragged items.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			var point = e.GetPosition(this).ToSKPoint();
			mMousePoint = (point - mDocumentLocation + mScaleOrigin.Scale(mScale - 1)).Scale(1 / mScale);
			mCursorLocation = mMousePoint;

			if (mMouseMode == Mode.Normal)
			{
				Node hoveredNode = null;
				// Only Vertex nodes are hit-tested here, within 0.5 units, so mHoveredNode in
				// Normal mode is always a Vertex.
				foreach (var vertex in mModel.Nodes.OfType<Vertex>())
				{
					SKPoint delta = vertex - mMousePoint;
					if (delta.Length < 0.5f)
					{
						hoveredNode = vertex;
						mHoveredEdge = null;
						mCursorLocation = hoveredNode;
						break;
					}
				}

				mHoveredNode = hoveredNode;

				if (mHoveredNode == null)
				{
					Edge hoveredEdge = null;
					foreach (var segment in mModel.Edges)
					{
						var point1 = Geometry.FindClosestSegmentPoint(segment, mMousePoint);
						var delta = mMousePoint - point1;
						// Edge hit radius is about 0.316 units (squared distance under 0.1); the
						// cursor snaps to the closest point on the edge.
						if (delta.LengthSquared < 0.1f)
						{
							hoveredEdge = segment;
							mCursorLocation = point1;
							break;
						}
					}
					mHoveredEdge = hoveredEdge;
				}

				foreach (var component in mModel.Components)
				{
					component.IsHover = component.GlobalBounds.Contains(mMousePoint);
				}

				// Right-drag pans so the pressed point stays under the pointer.
				if (e.RightButton == MouseButtonState.Pressed)
				{
					mDocumentLocation = point - mDocumentClickOffset;
				}
			}
			else if (mMouseMode == Mode.WireDrawing)
			{
				Node hoveredNode = null;
				// Any node type can be a target here except the wire's own moving end, and edges
				// touching it are skipped, so the end never snaps to itself.
				foreach (var node in mModel.Nodes)
				{
					if (mNewWireNodes.Count == 0 || node != mNewWireNodes.Last())
					{
						var delta = node - mMousePoint;
						if (delta.Length < 0.5f)
						{
							hoveredNode = node;
							mHoveredEdge = null;
							mCursorLocation = hoveredNode;
							break;
						}
					}
				}

				mHoveredNode = hoveredNode;

				if (mHoveredNode == null)
				{
					Edge hoveredEdge = null;
					foreach (var segment in mModel.Edges)
					{
						if (mNewWireNodes.Count == 0 || !segment.Nodes.Contains(mNewWireNodes.Last()))
						{
							var point1 = Geometry.FindClosestSegmentPoint(segment, mMousePoint);
							var delta = mMousePoint - point1;
							if (delta.LengthSquared < 0.1f)
							{
								hoveredEdge = segment;
								mCursorLocation = point1;
								break;
							}
						}
					}
					mHoveredEdge = hoveredEdge;
				}

				if (mNewWireNodes.Any())
				{
					if (mHoveredNode == null && mHoveredEdge == null)
					{
						// Off any target the end follows the grid.
						mCursorLocation = GetNearestGridPoint(mMousePoint);
					}

					if (mDrawingMode == DrawingMode.Direct)
					{
						if (mNewWireNodes.Count > 0)
						{
							if (mNewWireNodes[mNewWireNodes.Count - 1] is Vertex vertex)
							{
								vertex.Move(mCursorLocation);
							}
						}
					}
					else if (mDrawingMode == DrawingMode.RightAngle)
					{
						// Corner at (end.X, start.Y) when horizontal-first, else (start.X, end.Y):
						// start (2,3) and end (7,8) give (7,3) or (2,8).
						if (mNewWireNodes.Count >= 3)
						{
							var node1 = mNewWireNodes[mNewWireNodes.Count - 3];

							var vertex2 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
							var vertex3 = mNewWireNodes[mNewWireNodes.Count - 1] as Vertex;
							vertex3.Move(mCursorLocation);

							if (mHvDrawing)
							{
								vertex2.Move(new SKPoint(vertex3.X, node1.Y));
							}
							else
							{
								vertex2.Move(new SKPoint(node1.X, vertex3.Y));
							}
						}
					}
					else if (mDrawingMode == DrawingMode.RightAngleExt)
					{
						// Two corners at the midpoint form a Z: start (2,3), end (8,9),
						// horizontal-first gives corners (5,3) and (5,9).
						if (mNewWireNodes.Count >= 4)
						{
							var node1 = mNewWireNodes[mNewWireNodes.Count - 4];

							var vertex2 = mNewWireNodes[mNewWireNodes.Count - 3] as Vertex;
							var vertex3 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
							var vertex4 = mNewWireNodes[mNewWireNodes.Count - 1] as Vertex;
							vertex4.Move(mCursorLocation);

							if (mHvDrawing)
							{
								vertex2.Move(new SKPoint((vertex4.X - node1.X) / 2f + node1.X, node1.Y));
								vertex3.Move(new SKPoint((vertex4.X - node1.X) / 2f + node1.X, vertex4.Y));
							}
							else
							{
								vertex2.Move(new SKPoint(node1.X, (vertex4.Y - node1.Y) / 2f + node1.Y));
								vertex3.Move(new SKPoint(vertex4.X, (vertex4.Y - node1.Y) / 2f + node1.Y));
							}
						}
					}
				}
			}
			else if (mMouseMode == Mode.Selection)
			{
				SKPoint point1 = mClickPoint;
				SKPoint point2 = mMousePoint;
				// Drag direction picks containment or intersection; Standardized orders the
				// corners for either direction.
				var dir = point1.X < point2.X;
				mSelectionRectangle = new SKRect(point1.X, point1.Y, point2.X, point2.Y).Standardized;


				foreach (var selectable in mModel.Selectable)
				{
					if (dir)
					{
						selectable.IsSelected = mSelectionRectangle.Contains(selectable.GlobalBounds);
					}
					else
					{
						selectable.IsSelected = mSelectionRectangle.IntersectsWith(selectable.GlobalBounds);
					}
				}
			}
			else if (mMouseMode == Mode.VertexMoving)
			{
				if (mHoveredNode is Vertex vertex)
				{
					// The dragged vertex moves to the nearest grid point.
					mMousePoint = GetNearestGridPoint(mMousePoint);
					vertex.Move(mMousePoint);
				}
			}
			else if (mMouseMode == Mode.VertexPreview)
			{
				if (mNewVertex == null)
				{
					// Until a vertex is inserted, the hover search skips Pin nodes.
					Node hoveredNode = null;
					foreach (var node in mModel.Nodes)
					{
						if (!(node is Pin))
						{
							SKPoint delta = node - mMousePoint;
							if (delta.Length < 0.5f)
							{
								hoveredNode = node;
								mHoveredEdge = null;
								mCursorLocation = hoveredNode;
								break;
							}
						}
					}

					mHoveredNode = hoveredNode;

					if (mHoveredNode == null)
					{
						Edge hoveredEdge = null;
						foreach (var segment in mModel.Edges)
						{
							var point1 = Geometry.FindClosestSegmentPoint(segment, mMousePoint);
							var delta = mMousePoint - point1;
							if (delta.LengthSquared < 0.1f)
							{
								hoveredEdge = segment;
								mCursorLocation = point1;
								break;
							}
						}
						mHoveredEdge = hoveredEdge;
					}
				}
				else
				{
					// After insertion the new vertex follows the pointer on the grid.
					mMousePoint = GetNearestGridPoint(mMousePoint);
					mNewVertex.Move(mMousePoint);
				}
			}
			else if (mMouseMode == Mode.ComponentMoving)
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					// The offset from the press is added to stored start positions, so rounding
					// never accumulates: start (4,6) with the pointer 2.4 units right gives
					// (6.4,6), snapped to (6,6).
					var offset = mMousePoint - mClickPoint;
					foreach (var item in mComponentInitialLocation)
					{
						item.Key.Location = GetNearestGridPoint(item.Value + offset);
					}

					foreach (var item in mVertexInitialLocation)
					{
						if (item.Key is Vertex vertex)
						{
							SKPoint loc = GetNearestGridPoint(item.Value + offset);
							vertex.Move(loc);
						}
					}
				}
			}
			else if (mMouseMode == Mode.SegmentMoving)
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					var offset = mMousePoint - mClickPoint;
					// Only Vertex entries move; other node types keep their place.
					foreach (var item in mVertexInitialLocation)
					{
						if (item.Key is Vertex vertex)
						{
							SKPoint loc = GetNearestGridPoint(item.Value + offset);
							vertex.Move(loc);
						}
					}
				}
			}

			InvalidateVisual();
		}

		/// <summary>
		/// Ends the drag for the current mode; mNewVertex is always cleared and capture released.
		/// </summary>
		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			if (mMouseMode == Mode.ComponentMoving)
			{
				mModel.Annotate();
			}

			if (mMouseMode == Mode.VertexMoving)
			{
				if (mHoveredNode is Vertex vertex)
				{
					// A dragged vertex with exactly two edges that ends collinear with its
					// neighbours is dissolved and replaced by one edge between them.
					if (vertex.Edges.Count == 2)
					{
						var node1 = vertex.AdjacentNodes.First();
						var node2 = vertex.AdjacentNodes.Last();
						if (vertex.OnSameLineWith(node1, node2))
						{
							foreach (var edge in vertex.Edges)
							{
								// Node slots of the discarded edges are nulled as they are
								// removed.
								edge.Nodes[0] = null;
								edge.Nodes[1] = null;
								mModel.Edges.Remove(edge);
								node1.Edges.Remove(edge);
								node2.Edges.Remove(edge);
							}

							vertex.Edges.Clear();
							mModel.Nodes.Remove(vertex);

							mModel.Edges.Add(new Edge(node1, node2));

							mModel.UpdateNets();
						}
					}
				}

				mMouseMode = Mode.Normal;
				InvalidateVisual();
			}

			if (mMouseMode == Mode.Selection)
			{
				mMouseMode = Mode.Normal;
				InvalidateVisual();
			}

			// Preview stays active while Alt is still held, allowing another insertion.
			if (!KeyHelper.IsAltPressed && mMouseMode == Mode.VertexPreview)
			{
				mMouseMode = Mode.Normal;
				InvalidateVisual();
			}

			if (mMouseMode == Mode.ComponentMoving || mMouseMode == Mode.SegmentMoving)
			{
				mMouseMode = Mode.Normal;
			}

			mNewVertex = null;

			ReleaseMouseCapture();
		}

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			// Takes keyboard focus on hover so the shortcuts work without a click.
			Keyboard.Focus(this);
		}

		/// <summary>
		/// Escape cancels drags and wire drawing, W starts wire drawing, Space re-routes the
		/// pending wire, Alt enters vertex preview; auto-repeated presses are ignored.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// WPF reports Alt through SystemKey; marking it handled keeps it from going on to the
			// window.
			if ((e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt))
			{
				e.Handled = true;
			}

			if (!e.IsRepeat)
			{
				if (e.Key == Key.Escape)
				{
					// Escape puts stored start positions back, undoing the drag.
					if (mMouseMode == Mode.ComponentMoving)
					{
						foreach (var item in mComponentInitialLocation)
						{
							item.Key.Location = item.Value;
						}

						mComponentInitialLocation.Clear();

						mMouseMode = Mode.Normal;
					}
					else if (mMouseMode == Mode.VertexMoving || mMouseMode == Mode.SegmentMoving)
					{
						foreach (var item in mVertexInitialLocation)
						{
							if (item.Key is Vertex vertex)
							{
								vertex.Move(item.Value);
							}
						}

						mVertexInitialLocation.Clear();

						mMouseMode = Mode.Normal;
					}

					InvalidateVisual();

					CancelWireDrawing();
				}

				if (e.Key == Key.W)
				{
					StartWireDrawing();
				}

				if (e.Key == Key.Space)
				{
					if (mMouseMode == Mode.WireDrawing)
					{
						// Shift+Space cycles Direct, RightAngle, RightAngleExt; each step adds or
						// removes corner vertices so the list length matches what OnMouseMove
						// reads, and places the corners at once.
						if (KeyHelper.IsShiftPressed)
						{
							if (mDrawingMode == DrawingMode.Direct)
							{
								mDrawingMode = DrawingMode.RightAngle;

								// The added vertex becomes the new end and the old end becomes the
								// corner.
								var newVertex = new Vertex(mCursorLocation);
								if (mNewWireNodes.Count > 0)
								{
									mNewWireNodes.Add(newVertex);
								}

								if (mNewWireNodes.Count >= 3)
								{
									var node1 = mNewWireNodes[mNewWireNodes.Count - 3];

									var vertex2 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
									var node3 = mNewWireNodes[mNewWireNodes.Count - 1];

									if (mHvDrawing)
									{
										vertex2.Move(new SKPoint(node3.X, node1.Y));
									}
									else
									{
										vertex2.Move(new SKPoint(node1.X, node3.Y));
									}
								}
							}
							else if (mDrawingMode == DrawingMode.RightAngle)
							{
								mDrawingMode = DrawingMode.RightAngleExt;

								var newVertex = new Vertex(mCursorLocation);
								if (mNewWireNodes.Count > 0)
								{
									mNewWireNodes.Add(newVertex);
								}

								if (mNewWireNodes.Count >= 4)
								{
									var node1 = mNewWireNodes[mNewWireNodes.Count - 4];

									var vertex2 = mNewWireNodes[mNewWireNodes.Count - 3] as Vertex;
									var vertex3 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
									var node4 = mNewWireNodes[mNewWireNodes.Count - 1];

									if (mHvDrawing)
									{
										vertex2.Move(new SKPoint((node4.X - node1.X) / 2f + node1.X, node1.Y));
										vertex3.Move(new SKPoint((node4.X - node1.X) / 2f + node1.X, node4.Y));
									}
									else
									{
										vertex2.Move(new SKPoint(node1.X, (node4.Y - node1.Y) / 2f + node1.Y));
										vertex3.Move(new SKPoint(node4.X, (node4.Y - node1.Y) / 2f + node1.Y));
									}
								}
							}
							else if (mDrawingMode == DrawingMode.RightAngleExt)
							{
								mDrawingMode = DrawingMode.Direct;

								if (mNewWireNodes.Count >= 4)
								{
									// Removing the item before the end twice drops both corners,
									// joining start straight to end.
									mNewWireNodes.RemoveAt(mNewWireNodes.Count - 2);
									mNewWireNodes.RemoveAt(mNewWireNodes.Count - 2);
								}
							}
						}
						else
						{
							// Plain Space swaps horizontal-first and vertical-first and re-places
							// the corners.
							if (mDrawingMode == DrawingMode.RightAngle)
							{
								if (mNewWireNodes.Count >= 3)
								{
									var node1 = mNewWireNodes[mNewWireNodes.Count - 3];

									var vertex2 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
									var node3 = mNewWireNodes[mNewWireNodes.Count - 1];

									mHvDrawing = !mHvDrawing;

									if (mHvDrawing)
									{
										vertex2.Move(new SKPoint(node3.X, node1.Y));
									}
									else
									{
										vertex2.Move(new SKPoint(node1.X, node3.Y));
									}
								}
							}
							else if (mDrawingMode == DrawingMode.RightAngleExt)
							{
								if (mNewWireNodes.Count >= 4)
								{
									var node1 = mNewWireNodes[mNewWireNodes.Count - 4];

									var vertex2 = mNewWireNodes[mNewWireNodes.Count - 3] as Vertex;
									var vertex3 = mNewWireNodes[mNewWireNodes.Count - 2] as Vertex;
									var node4 = mNewWireNodes[mNewWireNodes.Count - 1];

									mHvDrawing = !mHvDrawing;

									if (mHvDrawing)
									{
										vertex2.Move(new SKPoint((node4.X - node1.X) / 2f + node1.X, node1.Y));
										vertex3.Move(new SKPoint((node4.X - node1.X) / 2f + node1.X, node4.Y));
									}
									else
									{
										vertex2.Move(new SKPoint(node1.X, (node4.Y - node1.Y) / 2f + node1.Y));
										vertex3.Move(new SKPoint(node4.X, (node4.Y - node1.Y) / 2f + node1.Y));
									}
								}
							}
						}

						InvalidateVisual();
					}
				}

				// Alt enters preview only from Normal.
				if ((e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt))
				{
					if (mMouseMode == Mode.Normal)
					{
						mMouseMode = Mode.VertexPreview;
						InvalidateVisual();
					}
				}
			}
		}

		/// <summary>
		/// Releasing Alt leaves preview unless a vertex inserted by Alt-click is still being
		/// dragged.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if ((e.SystemKey == Key.LeftAlt || e.SystemKey == Key.RightAlt))
			{
				if (mMouseMode == Mode.VertexPreview && mNewVertex == null)
				{
					mMouseMode = Mode.Normal;
					InvalidateVisual();
				}
			}
		}

		/// <summary>
		/// Returns the nearest of the four grid corners around the point. % keeps the dividend's
		/// sign, so x1 is truncated toward zero and x2 is one step further from zero; with step 1,
		/// (2.7,-1.2) gives (2,-1), (3,-1), (2,-2), (3,-2) and (3,-1) wins at 0.36. At zero,
		/// Math.Sign gives 0 and the candidates coincide.
		/// </summary>
		private SKPoint GetNearestGridPoint(SKPoint point)
		{
			var x1 = point.X - (point.X % mGridStep);
			var y1 = point.Y - (point.Y % mGridStep);
			var x2 = x1 + Math.Sign(point.X) * mGridStep;
			var y2 = y1 + Math.Sign(point.Y) * mGridStep;
			var gridPoints = new SKPoint[] { new SKPoint(x1, y1), new SKPoint(x2, y1), new SKPoint(x1, y2), new SKPoint(x2, y2) };

			// A candidate must be nearer than step squared; if none is, the first candidate is
			// returned.
			float dist = mGridStep * mGridStep;
			var closest = gridPoints[0];
			foreach (var item in gridPoints)
			{
				var delta = (item - point).Length;
				if (delta < dist)
				{
					dist = delta;
					closest = item;
				}
			}

			return closest;
		}

		/// <summary>
		/// Moves mMousePoint to where the line through the press point, perpendicular to the
		/// hovered edge, meets the parallel to the edge through the pointer. Horizontal edge: m2 is
		/// infinite, giving (click.X, mouse.Y); vertical edge: m2 is -0, giving (mouse.X, click.Y).
		/// </summary>
		private void ParallelMoving()
		{
			if (mHoveredEdge != null)
			{
				SKPoint point1 = mHoveredEdge.Nodes[0];
				SKPoint point2 = mHoveredEdge.Nodes[1];

				double m1 = point1.X == point2.X ? double.PositiveInfinity : (double)(point2.Y - point1.Y) / (point2.X - point1.X);
				double m2 = -1.0 / m1;
				double b1 = double.IsInfinity(m2) ? mClickPoint.X : mClickPoint.Y - m2 * mClickPoint.X;
				double b2 = mMousePoint.Y - m1 * mMousePoint.X;

				double x = double.IsInfinity(m2) ? b1 : (b1 - b2) / (m1 - m2);
				double y = m1 * x + b2;

				if (m2 == 0)
				{
					x = mMousePoint.X;
					y = b1;
				}

				mMousePoint = new SKPoint((float)x, (float)y);
			}
		}

		/// <summary>
		/// Lets the view start wire drawing, as the W key does.
		/// </summary>
		public Command StartWireDrawingCommand { get; }
		/// <summary>
		/// Works only from Normal; hides the system cursor because the crosshair is drawn on the
		/// canvas.
		/// </summary>
		private void StartWireDrawing(object o = null)
		{
			if (mMouseMode == Mode.Normal)
			{
				mMouseMode = Mode.WireDrawing;
				Cursor = Cursors.None;
				InvalidateVisual();
			}
		}

		/// <summary>
		/// Drops the uncommitted nodes and restores the cursor; a vertex created by splitting an
		/// edge on the first click stays in the model.
		/// </summary>
		private void CancelWireDrawing()
		{
			if (mMouseMode == Mode.WireDrawing)
			{
				mMouseMode = Mode.Normal;
				Cursor = null;
				mNewWireNodes.Clear();
				InvalidateVisual();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Assigns and raises PropertyChanged with the caller's property name only when the value
		/// differs; returns whether it changed.
		/// </summary>
		private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (!Equals(field, value))
			{
				field = value;
				RaisePropertyChanged(propertyName);
				return true;
			}

			return false;
		}
	}
}
