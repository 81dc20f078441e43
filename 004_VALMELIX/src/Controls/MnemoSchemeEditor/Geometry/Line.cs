using System;
using System.Windows;

namespace VALMELIX.Controls.MnemoSchemeEditor.Geometry
{
    /// <summary>
    /// Прямая
    /// </summary>
    internal struct Line
    {
        /// <summary>
        /// Начальная точка
        /// </summary>
        public readonly Point Start;
        /// <summary>
        /// Конечная точка
        /// </summary>
        public readonly Point End;
        /// <summary>
        /// Приращение по оси абсцисс
        /// </summary>
        private readonly double mDeltaX;
        /// <summary>
        /// Порог, ниже которого величина считается нулевой
        /// </summary>
        private const double mZeroThreshold = 1e-11;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public Line(Point start, Point end)
        {
            this.Start = start;
            this.End = end;
            this.mDeltaX = this.End.X - this.Start.X;
            if (Math.Abs(this.mDeltaX) < mZeroThreshold)
                this.mDeltaX = 0.0;
        }
        /// <summary>
        /// Тангенс угла наклона прямой к оси абсцисс (абсциссу считаем
        ///	положительным слева направо)
        /// </summary>
        public double K
        {
            get { return (this.End.Y - this.Start.Y) / this.mDeltaX; }
        }
        /// <summary>
        /// Величина смещения по оси ординат
        /// </summary>
        public double B
        {
            get { return this.IsVertical ? this.End.X : this.End.Y - this.K * this.End.X; }
        }
        /// <summary>
        /// Возвращает строку, определяющую уравнение прямой
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return	(this.K == 0)
                    ? String.Format("Y = {0}", this.B)
                    : (this.IsVertical)
                            ? String.Format("X = {0}", this.B)
                            : String.Format("Y = {0}X + {1}", this.K, this.B);
        }
        /// <summary>
        /// Точка лежит ПРАВЕЕ прямой
        /// </summary>
        /// <param name="p"></param>
        /// <param name="l"></param>
        /// <returns></returns>
        public static bool operator >(Point p, Line l)
        {
            return	l.IsVertical
                    ? p.X > l.B
                    : p.Y > l.K * p.X + l.B;
        }
        /// <summary>
        /// Точка лежит ЛЕВЕЕ прямой
        /// </summary>
        /// <param name="p"></param>
        /// <param name="l"></param>
        /// <returns></returns>
        public static bool operator <(Point p, Line l)
        {
            return	l.IsVertical
                    ? p.X < l.B
                    : p.Y < l.K * p.X + l.B;
        }
        /// <summary>
        /// Прямая l0 лежит выше прямой l1
        /// </summary>
        /// <param name="l0"></param>
        /// <param name="l1"></param>
        /// <returns></returns>
        public static bool operator >(Line l0, Line l1)
        {
            return l0.IsParallelTo(l1) && l0.B > l1.B;
        }
        /// <summary>
        /// Прямая l0 лежит ниже прямой l1
        /// </summary>
        /// <param name="l0"></param>
        /// <param name="l1"></param>
        /// <returns></returns>
        public static bool operator <(Line l0, Line l1)
        {
            return l0.IsParallelTo(l1) && l0.B < l1.B;
        }
        /// <summary>
        /// Являются ли прямые параллельными
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool IsParallelTo(Line line)
        {
            return	(Math.Abs(this.K - line.K) < mZeroThreshold)
                    ?	true
                    :	this.K == line.K;
        }
        /// <summary>
        /// Является ли прямая вертикальной
        /// </summary>
        private bool IsVertical
        {
            get { return	double.IsInfinity(this.K); }
        }
    }
}
