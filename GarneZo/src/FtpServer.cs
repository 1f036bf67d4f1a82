using System;
using System.Collections.Generic;

namespace GarneZo {
    /// <summary>
    /// One stored FTP server: where it is, how to log in, its favourite folders, and the outcome of
    /// the last Ftp call made with it.
    /// </summary>
    [Serializable]
    public class FtpServer {
        /// <summary>
        /// Label shown for the favourite "", the login directory.
        /// </summary>
        public const string HomeString = "[Home]";
        public string ID { get; set; }
        public string Caption { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public FTPServerStyle ServerStyle { get; set; }
        public List<string> Favorite { get; set; }
        public bool HasError { get; set; }
        public string LastErrorMessage { get; set; }
        public FtpServer() {
            Port = 21;
            ServerStyle = FTPServerStyle.Unix_ls;
            Favorite = new List<string>();
        }
        public void AddFavorite(string dir) {
            if(Favorite == null) Favorite = new List<string>();
            if(!Favorite.Contains(dir)) Favorite.Add(dir);
        }
        public void RemoveFavorite(string dir) {
            if(Favorite != null) Favorite.Remove(dir);
        }
        public override string ToString() {
            return string.Format("{0} [{1}:{2}]", Caption, Host, Port);
        }
    }
}
