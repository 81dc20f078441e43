using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Действия над ObservableCollection и перечислениями, которых у них нет (у List они есть)
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action)
        {
            foreach (T item in collection.ToList())
            {
                action(item);
            }
        }

        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items.ToList())
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Сортировка на месте (Move), чтобы привязанные списки видели перестановки
        /// </summary>
        public static void Sort<T>(this ObservableCollection<T> collection, Comparison<T> comparison)
        {
            List<T> sorted = collection.ToList();
            sorted.Sort(comparison);
            for (int i = 0; i < sorted.Count; i++)
            {
                int oldIndex = i;
                while (!EqualityComparer<T>.Default.Equals(collection[oldIndex], sorted[i]))
                {
                    oldIndex++;
                }
                if (oldIndex != i)
                {
                    collection.Move(oldIndex, i);
                }
            }
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }
    }
}
