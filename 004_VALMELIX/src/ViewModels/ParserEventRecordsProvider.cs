/*
 * Serves event items to a paging consumer straight from the observable collection it is handed,
 * reading it on each call, so counts and ranges follow later changes to that collection.
 */
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VALMELIX.ViewModels {
    public class ParserEventRecordsProvider : IItemsProvider<EventItemViewModel> {
        private readonly ObservableCollection<EventItemViewModel> mRecordItemList;
        public ParserEventRecordsProvider( ObservableCollection<EventItemViewModel> recordItemList ) {
            mRecordItemList = recordItemList;
        }
        public int FetchCount( ) {
            return mRecordItemList.Count;
        }
        public IList<EventItemViewModel> FetchRange( int startIndex, int count ) {
            var list = new List<EventItemViewModel>();
            // Stops at the collection end: with 10 items, startIndex 8 and count 5 return items 8
            // and 9.
            for( int i = startIndex; i < startIndex + count && i < mRecordItemList.Count; i++ ) {
                list.Add( mRecordItemList[i] );
            }
            return list;
        }
    }
}
