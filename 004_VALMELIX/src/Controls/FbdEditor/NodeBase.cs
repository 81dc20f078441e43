/*
 * Models wiring as a graph. Nodes carry a display number in Value and a set of Edges. Pins are
 * nodes fixed at an Offset from their owning component's Location, so they follow it when it
 * moves. Vertices are free points that can be moved and selected. An Edge links two nodes and adds
 * itself to both nodes' Edges sets when built. Net groups nodes and edges and may carry an Error
 * string, which turns its edges and junction dots red.
 */
using CommonControlsLibrary.Helpers;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace VALMELIX.Controls.FbdEditor
{
	public class Edge : ViewModelBase, ISelectable
	{
		public Net Net;
		private bool mIsSelected;
		public bool IsSelected { get => mIsSelected; set => Set(ref mIsSelected, value); }

		public readonly Node[] Nodes = new Node[2];
		/// <summary>
		/// If from and to are the same node, the HashSet keeps only one entry for this edge.
		/// </summary>
		public Edge(Node from, Node to)
		{
			Nodes[0] = from;
			Nodes[1] = to;
			from.Edges.Add(this);
			to.Edges.Add(this);
		}

		public SKRect GlobalBounds
		{
			get
			{
				var bounds = new SKRect(Nodes[0].X, Nodes[0].Y, Nodes[1].X, Nodes[1].Y);
				bounds.Inflate(0.1f, 0.1f);
				// The endpoints may come in any order, so Standardized puts left before right and
				// top before bottom. The inflation gives a horizontal or vertical edge a hit area
				// 0.2 units thick.
				return bounds.Standardized;
			}
		}

		public void Draw(SKCanvas canvas, bool thickLine)
		{
			using (var paint = new SKPaint
			{
				Color = SKColors.Black,
				IsAntialias = true,
				StrokeCap = SKStrokeCap.Round,
				IsStroke = true,
				StrokeWidth = thickLine ? 0.5f : 0.2f
			})
			{
				// An edge not yet assigned to a Net draws black.
				if (Net?.Error != null)
					paint.Color = SKColors.Red;
				canvas.DrawLine(Nodes[0], Nodes[1], paint);
			}
		}

		public override string ToString() => $"{Nodes[0].Value} - {Nodes[1].Value}";
	}

	public class Net : ViewModelBase
	{
		private string mName;
		public string Name { get => mName; set => Set(ref mName, value); }
		public string Error { get; set; }
		public override string ToString()
		{
			if (Error == null)
			{
				// When Error is null, at least one Output pin must be in Nodes, or First throws.
				// The net is named after that pin's owner: its Designator, or its VariableName if
				// there is no designator.
				var output = Nodes.OfType<Output>().First().Owner;
				return (output as NumberableComponent)?.Designator ?? (output as VariableBoundComponent).VariableName;
			}
			else
			{
				// For example, nodes numbered 3 and 7 give "3 7 [message]", in the HashSet's
				// enumeration order.
				return string.Join(" ", Nodes) + $" [{Error}]";
			}
		}


		public HashSet<Node> Nodes = new HashSet<Node>();
		public HashSet<Edge> Edges = new HashSet<Edge>();
	}

	public abstract class Node : ViewModelBase
	{
		public Net Net;
		/// <summary>
		/// -1 means no number has been assigned yet. Draw shows it next to the point.
		/// </summary>
		public int Value = -1;
		public abstract float X { get; }
		public abstract float Y { get; }

		public static implicit operator SKPoint(Node node) => new SKPoint(node.X, node.Y);

		public virtual void Draw(SKCanvas canvas)
		{
			canvas.DrawText(Value.ToString(), X + 0.2f, Y - 0.4f, new SKPaint { Typeface = SKTypeface.FromFamilyName("Calibri"), TextSize = 1.5f, Color = SKColors.OrangeRed, IsAntialias = true, Style = SKPaintStyle.Fill });
		}

		public HashSet<Edge> Edges = new HashSet<Edge>();

		public IEnumerable<Node> AdjacentNodes
		{
			get
			{
				// Gives the far end of each edge. A node linked by two edges shows up twice, and a
				// self-loop gives nothing.
				foreach (var edge in Edges)
					foreach (var node in edge.Nodes)
						if (node != this)
							yield return node;
			}
		}

		public bool OnSameLineWith(SKPoint a, SKPoint b)
		{
			// A cross-product test for lying on the infinite line through a and b, not just the
			// segment, using exact float equality. For a=(0,0), b=(2,2) and this node at (5,5):
			// 3*2 equals 2*3, so it returns true.
			return ((Y - b.Y) * (b.X - a.X) == (b.Y - a.Y) * (X - b.X));
		}

		public bool IsAdjacentWith(Node node) => AdjacentNodes.Contains(node);
		public override string ToString() => Value.ToString();
	}

	public abstract class Pin : Node
	{
		private protected readonly Component mOwner;
		public SKPoint Offset;
		public Pin(float x, float y, Component owner)
		{
			Offset = new SKPoint(x, y);
			mOwner = owner;
		}
		public Component Owner => mOwner;
		/// <summary>
		/// Computed on each read, so a pin's position tracks its owner's Location with no update
		/// step.
		/// </summary>
		public override float X => mOwner.Location.X + Offset.X;
		public override float Y => mOwner.Location.Y + Offset.Y;

		public override void Draw(SKCanvas canvas)
		{
			// A pin with two or more edges gets a junction dot. This reads Net without a null
			// check, so Net must be set by then. A pin with exactly one edge draws only its
			// number.
			if (Edges.Count > 1)
			{
				var color = (Net.Error == null) ? SKColors.Black : SKColors.Red;
				canvas.DrawCircle(X, Y, 0.5f, new SKPaint() { Color = color, IsAntialias = true, Style = SKPaintStyle.Fill });
			}
			else if (Edges.Count == 0)
			{
				// Save and Restore keep the translation from affecting later drawing.
				canvas.Save();
				canvas.Translate(X, Y);
				canvas.DrawPath(mUnconnectedPin, new SKPaint
				{
					Color = SKColors.Red,
					IsAntialias = true,
					StrokeWidth = 0.2f,
					Style = SKPaintStyle.Stroke
				});
				canvas.Restore();
			}
			base.Draw(canvas);
		}

		static readonly SKPath mUnconnectedPin = SKPath.ParseSvgPathData("M -0.5 -0.5 L 0.5 0.5 M -0.5 0.5 L 0.5 -0.5");
	}
	public class Input : Pin { public Input(float x0, float y0, Component owner) : base(x0, y0, owner) { } }
	public class Output : Pin { public Output(float x0, float y0, Component owner) : base(x0, y0, owner) { } }

	public class Vertex : Node, IMovable, ISelectable
	{
		private float mX;
		private float mY;
		private bool mIsSelected;
		public Vertex(float x, float y)
		{
			Move(new SKPoint(x, y));
		}
		public Vertex(SKPoint point) => Move(point);
		public override float X => mX;
		public override float Y => mY;
		public bool IsSelected { get => mIsSelected; set => Set(ref mIsSelected, value); }
		public SKRect GlobalBounds
		{
			get
			{
				var r = SKRect.Create(new SKPoint(X, Y), SKSize.Empty);
				r.Inflate(0.5f, 0.5f);
				return r;
			}
		}
		/// <summary>
		/// These setters write the same backing fields that Move writes.
		/// </summary>
		public float X2 { get => X; set => Set(ref mX, value); }
		public float Y2 { get => Y; set => Set(ref mY, value); }

		public void Move(SKPoint point)
		{
			// Notifications use the names X and Y. The two calls after them also refresh bindings
			// to X2 and Y2.
			Set(ref mX, point.X, nameof(X));
			Set(ref mY, point.Y, nameof(Y));
			RaisePropertyChanged(nameof(X2));
			RaisePropertyChanged(nameof(Y2));
		}

		public override void Draw(SKCanvas canvas)
		{
			using (var paint = new SKPaint
			{
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			})
			{
				// A vertex with two edges is just a bend in a wire, so only three or more edges
				// get a dot. A vertex with no edges gets a red dot.
				if (Edges.Count > 2)
				{
					paint.Color = (Net.Error == null) ? SKColors.Black : SKColors.Red;
					canvas.DrawCircle(mX, mY, 0.5f, paint);
				}
				else if (Edges.Count == 0)
				{
					paint.Color = SKColors.Red;
					canvas.DrawCircle(mX, mY, 0.5f, paint);
				}
			}
			base.Draw(canvas);
		}
	}
}
