/*
 * Keeps a most-recent-first list of search strings. Add wraps the string in a FindHistory, removes
 * any entry with the same text, trims entries beyond MaxListCount, and inserts the new one at
 * index 0.
 */
using System;
using System.Collections.Generic;

namespace SyneTro
{
    [Serializable]
    public class FindHistoryCollection : System.Collections.CollectionBase
    {
        public int MaxListCount = 20;

        #region Data Access Methods

        public FindHistory this[int index]
        {
            get { return List[index] as FindHistory; }
        }

        public int IndexOf(FindHistory history)
        {
            return this.List.IndexOf(history);
        }

        public virtual FindHistory Add(string findStr)
        {
            FindHistory findHist = new FindHistory(findStr);

            // Iterating downward keeps indices valid after RemoveAt. The duplicate check uses
            // ordinal string equality, so "Abc" and "abc" are both kept. With MaxListCount 20, an
            // entry at index 20 or later is removed before the insert.
            for (int i = this.List.Count - 1; 0 <= i; i--)
            {
                FindHistory obj = this.List[i] as FindHistory;
                if (obj.FindString == findHist.FindString)
                {
                    this.RemoveAt(i);
                    continue;
                }
                if (!(i < MaxListCount))
                {
                    this.RemoveAt(i);
                    continue;
                }
            }
            this.Insert(0, findHist);
            return findHist;
        }

        public virtual void Insert(int position, FindHistory history)
        {
            List.Insert(position, history);
        }

        public virtual void Remove(FindHistory history)
        {
            List.Remove(history);
        }
        #endregion Data Access Methods
    }
}
