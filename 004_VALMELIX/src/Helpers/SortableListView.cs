using System.ComponentModel;
using System.Windows.Controls;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// ListView, сортирующий строки по свойству нажатого заголовка столбца; повторное нажатие меняет порядок
    /// </summary>
    public class SortableListView : ListView
    {
        private string mSortProperty;
        private ListSortDirection mSortDirection = ListSortDirection.Ascending;

        public void GridViewColumnHeaderClicked(string propertyName)
        {
            if (propertyName == mSortProperty)
            {
                mSortDirection = mSortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            else
            {
                mSortProperty = propertyName;
                mSortDirection = ListSortDirection.Ascending;
            }
            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(mSortProperty, mSortDirection));
        }
    }
}
