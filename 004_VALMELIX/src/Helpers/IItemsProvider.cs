using System.Collections.Generic;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Paging contract: FetchCount gives the total, and FetchRange returns count items starting at
    /// startIndex.
    /// </summary>
    public interface IItemsProvider<T>
    {
        int FetchCount();
        IList<T> FetchRange(int startIndex, int count);
    }
}
