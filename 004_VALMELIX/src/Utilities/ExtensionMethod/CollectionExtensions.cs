using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Utilities.ExtensionMethod
{
    /// <summary>
    /// Методы расширения коллекций (экранные модели)
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Глубокая копия списка: каждый элемент копируется своим Clone()
        /// </summary>
        public static List<T> Clone<T>(this List<T> list) where T : ICloneable
        {
            return list.Select(item => (T)item.Clone()).ToList();
        }

        /// <summary>
        /// Добавление (или замена) всех пар другого словаря
        /// </summary>
        public static void AddRange<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> items)
        {
            foreach (var item in items)
            {
                dictionary[item.Key] = item.Value;
            }
        }
    }
}
