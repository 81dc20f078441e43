using CommonControlsLibrary.Helpers;
using SkiaSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace VALMELIX.Controls.FbdEditor
{
	/// <summary>
	/// Базовый блок FBD-схемы: положение, выводы, выделение и отрисовка.
	/// </summary>
	public abstract class Component : ViewModelBase, ISelectable, IMovable, INotifyDataErrorInfo
	{
		private SKPoint mLocation;

		private bool mIsHover;

		private bool mIsSelected;

		private readonly Dictionary<string, string> mErrors = new Dictionary<string, string>();

		public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

		public SKPoint Location
		{
			get
			{
				return mLocation;
			}
			set
			{
				if (Set(ref mLocation, value, "Location"))
				{
					RaisePropertyChanged("X2");
					RaisePropertyChanged("Y2");
				}
			}
		}

		public float X2
		{
			get => mLocation.X;
			set => Location = new SKPoint(value, mLocation.Y);
		}

		public float Y2
		{
			get => mLocation.Y;
			set => Location = new SKPoint(mLocation.X, value);
		}

		/// <summary>
		/// Границы блока относительно его положения
		/// </summary>
		public SKRect Bounds { get; private protected set; }

		public SKRect GlobalBounds
		{
			get
			{
				SKRect bounds = Bounds;
				bounds.Offset(mLocation);
				return bounds;
			}
		}

		public bool IsHover
		{
			get => mIsHover;
			set => Set(ref mIsHover, value, "IsHover");
		}

		public bool IsSelected
		{
			get => mIsSelected;
			set => Set(ref mIsSelected, value, "IsSelected");
		}

		public bool IsValid => mErrors.Count == 0;

		public virtual string Name => GetType().Name;

		/// <summary>
		/// Строка блока для сохранения схемы
		/// </summary>
		public abstract string OutputString { get; }

		public override string ToString() => Name;

		public void Draw(SKCanvas canvas)
		{
			canvas.Save();
			canvas.Translate(mLocation);
			DrawComponent(canvas);
			canvas.Restore();
		}

		private protected virtual void DrawComponent(SKCanvas canvas)
		{
			if (mIsSelected || mIsHover)
			{
				using (SKPaint paint = new SKPaint
				{
					Color = mIsSelected ? new SKColor(0x4000A0FF) : new SKColor(0x20000000),
					Style = SKPaintStyle.Fill
				})
				{
					canvas.DrawRect(Bounds, paint);
				}
			}
			DrawBody(canvas);
		}

		private protected abstract void DrawBody(SKCanvas canvas);

		public static SKPoint ParseLocation(string[] props, int start)
		{
			return new SKPoint(float.Parse(props[start]), float.Parse(props[start + 1]));
		}

		/// <summary>
		/// Блок из строки сохранённой схемы; null, если строка не описывает блок.
		/// Выводы блока читаются из строк INPUT/OUTPUT, поэтому выводы конструктора убираются.
		/// </summary>
		public static Component Parse(string line)
		{
			string[] props = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (props.Length == 0)
			{
				return null;
			}
			foreach (Type type in typeof(Component).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Component)) && !t.IsAbstract))
			{
				MethodInfo parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new Type[] { typeof(string[]) }, null);
				if (parse?.Invoke(null, new object[] { props }) is Component component)
				{
					component.Pins.Clear();
					return component;
				}
			}
			return null;
		}

		#region INotifyDataErrorInfo

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public bool HasErrors => mErrors.Count > 0;

		public IEnumerable GetErrors(string propertyName)
		{
			if (propertyName != null && mErrors.TryGetValue(propertyName, out string error))
			{
				return new[] { error };
			}
			return Enumerable.Empty<string>();
		}

		private protected void SetError(string propertyName, string error)
		{
			bool changed = error == null ? mErrors.Remove(propertyName) : !mErrors.TryGetValue(propertyName, out string old) || old != error;
			if (error != null)
			{
				mErrors[propertyName] = error;
			}
			if (changed)
			{
				ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
				RaisePropertyChanged("IsValid");
			}
		}

		#endregion
	}
}
