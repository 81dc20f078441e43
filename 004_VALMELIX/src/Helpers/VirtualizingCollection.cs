using System;
using System.Collections;
using System.Collections.Generic;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Список для ItemsSource, который берёт элементы у поставщика страницами по мере обращения к ним
    /// </summary>
    public class VirtualizingCollection<T> : IList<T>, IList
    {
        private readonly IItemsProvider<T> mItemsProvider;
        private readonly int mPageSize;
        private readonly Dictionary<int, IList<T>> mPages = new Dictionary<int, IList<T>>();
        private int mCount = -1;

        public VirtualizingCollection(IItemsProvider<T> itemsProvider, int pageSize)
        {
            mItemsProvider = itemsProvider;
            mPageSize = pageSize;
        }

        public int Count
        {
            get
            {
                if (mCount < 0)
                {
                    mCount = mItemsProvider.FetchCount();
                }
                return mCount;
            }
        }

        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                int pageIndex = index / mPageSize;
                if (!mPages.TryGetValue(pageIndex, out IList<T> page))
                {
                    page = mItemsProvider.FetchRange(pageIndex * mPageSize, mPageSize);
                    mPages[pageIndex] = page;
                }
                return page[index % mPageSize];
            }
            set => throw new NotSupportedException();
        }

        object IList.this[int index]
        {
            get => this[index];
            set => throw new NotSupportedException();
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public int IndexOf(T item)
        {
            foreach (KeyValuePair<int, IList<T>> page in mPages)
            {
                int index = page.Value.IndexOf(item);
                if (index >= 0)
                {
                    return page.Key * mPageSize + index;
                }
            }
            return -1;
        }

        int IList.IndexOf(object value) => value is T item ? IndexOf(item) : -1;

        public bool Contains(T item) => IndexOf(item) >= 0;

        bool IList.Contains(object value) => value is T item && Contains(item);

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }

        public bool IsReadOnly => true;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;

        // Только чтение
        public void Add(T item) => throw new NotSupportedException();
        int IList.Add(object value) => throw new NotSupportedException();
        public void Insert(int index, T item) => throw new NotSupportedException();
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        public bool Remove(T item) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
    }
}
