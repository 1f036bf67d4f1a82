/*
 * Pairs a search string with the time it was recorded and renders both as one timestamped line.
 */
using System;

namespace SyneTro
{
    [Serializable]
    public class FindHistory
    {
        #region Copy Data
        public String FindString;
        public DateTime FindDateTime;
        #endregion Copy Data

        #region Constructors and Destructors
        public FindHistory(String findStr)
        {
            this.FindString = findStr;
            this.FindDateTime = DateTime.Now;
        }
        #endregion Constructors and Destructors

        public override string ToString()
        {
            // The "/" in this custom format is replaced by the current culture's date separator.
            return string.Format("[{0:yyyy/MM/dd HH:mm:ss}]{1}", this.FindDateTime, this.FindString);
        }

    }
}
