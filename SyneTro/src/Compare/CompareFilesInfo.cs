/*
 * Holds three settable path strings for a comparison, plus the array of open files given to the
 * constructor, which only this class can replace.
 */
namespace SyneTro.Compare
{
    public class CompareFilesInfo
    {
        public string TotalCommanderPath { get; set; }

        public string LeftFilePath { get; set; }
        public string RightPath { get; set; }

        public string[] OpendFiles { get; private set; }

        public CompareFilesInfo(string[] opendFiles)
        {
            OpendFiles = opendFiles;
        }

    }
}
