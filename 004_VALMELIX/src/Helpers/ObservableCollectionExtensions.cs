using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Методы расширения ObservableCollection: обход и добавление нескольких элементов
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Выполняет действие для каждого элемента коллекции
        /// </summary>
        public static void ForEach<T>(this ObservableCollection<T> collection, Action<T> action)
        {
            foreach (var item in collection)
            {
                action(item);
            }
        }

        /// <summary>
        /// Добавляет элементы в конец коллекции
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
