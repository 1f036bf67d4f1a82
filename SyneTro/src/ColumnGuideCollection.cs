using System;

namespace SyneTro
{
    /// <summary>
    /// Represents a collection of ColumnGuide objects.
    /// </summary>
    [Serializable()]
    public class ColumnGuideCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Represents the entry at the specified index of the ColumnGuide.
        /// </summary>
        /// <param name="index">The zero-based index of the entry to locate in 
        ///    the collection.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///    <para>
        ///    <paramref name="index"/> is equal to or greater than 
        ///    <see cref="System.Collections.CollectionBase.Count"/>.</para>
        ///    <para>-or-</para>
        ///    <para>
        ///    <paramref name="index"/> is less than zero.</para>
        /// </exception>
        /// <value>
        /// The entry at the specified index of the collection.
        /// </value>
        public ColumnGuide this[int index]
        {
            // The indexer is read-only, so entries are replaced only through Insert and Remove. A
            // non-ColumnGuide entry would come back as null rather than throw, because of the "as"
            // cast.
            get { return (List[index] as ColumnGuide); }
        }

        /// <summary>
        /// Gets the index of the specified ColumnGuide
        /// </summary>
        /// <returns>Returns the index of the specified ColumnGuide</returns>
        public int IndexOf(ColumnGuide guide)
        {
            // Returns -1 when the guide is absent. Matching uses Equals, so two distinct guides
            // that compare equal yield the first one's index.
            return this.List.IndexOf(guide);
        }

        /// <summary>
        /// Adds the ColumnGuides to the end of the collection.
        /// </summary>
        /// <param name="guides">ColumnGuides to add.</param>
        public virtual void AddRange(ColumnGuide[] guides)
        {
            // A null array throws before anything is added. A failure partway leaves the earlier
            // guides already added.
            foreach (ColumnGuide g in guides) this.Add(g);
        }

        /// <summary>
        /// Adds a ColumnGuide to the end of the collection.
        /// </summary>
        /// <param name="guide">ColumnGuide to add.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        public virtual int Add(ColumnGuide guide)
        {
            // Duplicates are allowed; the same guide can appear more than once.
            return this.List.Add(guide);
        }

        /// <summary>
        /// Inserts a ColumnGuide into the collection at the specified index.
        /// </summary>
        /// <param name="position">The zero-based index where the new 
        ///    ColumnGuide is inserted.</param>
        /// <param name="guide">ColumnGuide to insert.</param>
        public virtual void Insert(int position, ColumnGuide guide)
        {
            // Position may equal Count to append; anything beyond throws
            // ArgumentOutOfRangeException.
            this.List.Insert(position, guide);
        }

        /// <summary>
        /// Removes a ColumnGuide from the collection.
        /// </summary>
        /// <param name="guide">ColumnGuide to remove.</param>
        public virtual void Remove(ColumnGuide guide)
        {
            // Only the first equal entry is removed.
            this.List.Remove(guide);
        }
    }
}
