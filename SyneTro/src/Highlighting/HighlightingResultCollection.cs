/*
 * Holds a typed list of HighlightingResult items built on CollectionBase, and its methods pass
 * straight to the inner list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SyneTro.Highlighting
{
    public class HighlightingResultCollection : CollectionBase
    {
        public HighlightingResult this[int index]
        {
            get
            {
                // The as cast yields null for an entry that is not a HighlightingResult.
                return this.List[index] as HighlightingResult;
            }
        }

        public int IndexOf(HighlightingResult result)
        {
            return List.IndexOf(result);
        }

        public virtual void AddRange(HighlightingResult[] results)
        {
            // Adds items in array order and keeps duplicates, and a null array throws when it is
            // enumerated.
            foreach (HighlightingResult result in results) Add(result);
        }

        public virtual int Add(HighlightingResult result)
        {
            return List.Add(result);
        }

        public virtual void Insert(int position, HighlightingResult result)
        {
            List.Insert(position, result);
        }

        public virtual void Remove(HighlightingResult result)
        {
            // Removes the first entry equal to the given one.
            List.Remove(result);
        }
    }
}
