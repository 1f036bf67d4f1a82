/*
 * Keeps a most-recent-first list of clipboard captures. Each Add drops older entries that isEqual
 * the new one, trims entries at index MaxListCount or beyond, and puts the new capture at the
 * front.
 */
using System;
using System.Collections.Generic;

namespace SyneTro
{
    [Serializable]
    public class CopyDataCollection : System.Collections.CollectionBase
    {
        public int MaxListCount = 15;

        #region Data Access Methods

        public CopyData this[int index]
        {
            get { return List[index] as CopyData; }
        }

        public int IndexOf(CopyData data)
        {
            return this.List.IndexOf(data);
        }

        public virtual CopyData Add(CopyData copyData)
        {
            try
            {
                // Walking from the end lets RemoveAt run inside the loop without shifting the
                // indices still to be visited. With MaxListCount 15, an entry at index 15 or later
                // is dropped.
                for (int i = this.List.Count - 1; 0 <= i; i--)
                {
                    CopyData obj = this.List[i] as CopyData;
                    if (obj.isEqual(copyData))
                    {
                        this.RemoveAt(i);
                    }
                    else
                    {
                        if (i >= MaxListCount) this.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
            // Any exception thrown while trimming is swallowed, so the new capture is inserted
            // either way.
            this.Insert(0, copyData);
            return copyData;
        }

        public virtual void Insert(int position, CopyData data)
        {
            List.Insert(position, data);
        }

        public virtual void Remove(CopyData data)
        {
            List.Remove(data);
        }
        #endregion Data Access Methods
    }
}
