using System;
using System.Text.RegularExpressions;

namespace GarneZo {
    /// <summary>
    /// One row of a listing. A Unix "ls -l" line gives every column; any other line is taken as a
    /// bare name from an NLST listing. Links count as directories and keep "name -> target".
    /// </summary>
    public class FtpFileInfo {
        private static readonly Regex UnixLine = new Regex(
            @"^([dl\-bcps])([\-rwxsStT]{9})\S*\s+(\d+)\s+(\S+)\s+(\S+)\s+(\d+)\s+(\w{3}\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4}))\s(.+)$");
        public string FileName { get; private set; }
        public bool isDirectory { get; private set; }
        public FTPServerStyle ServerStyle { get; private set; }
        public string Permission { get; private set; }
        public int FileCode { get; private set; }
        public string Owner { get; private set; }
        public string Group { get; private set; }
        public long Size { get; private set; }
        public string Date { get; private set; }
        /// <summary>
        /// The parent-folder row "..".
        /// </summary>
        public FtpFileInfo() {
            FileName = "..";
            isDirectory = true;
            ServerStyle = FTPServerStyle.Unix_ls;
        }
        public FtpFileInfo(string line) {
            Match m = UnixLine.Match(line);
            if(!m.Success) {
                FileName = line.Trim();
                ServerStyle = FTPServerStyle.NLST;
                return;
            }
            ServerStyle = FTPServerStyle.Unix_ls;
            isDirectory = "dl".Contains(m.Groups[1].Value);
            Permission = m.Groups[2].Value;
            FileCode = int.Parse(m.Groups[3].Value);
            Owner = m.Groups[4].Value;
            Group = m.Groups[5].Value;
            Size = long.Parse(m.Groups[6].Value);
            Date = m.Groups[7].Value;
            FileName = m.Groups[8].Value;
        }
    }
}
