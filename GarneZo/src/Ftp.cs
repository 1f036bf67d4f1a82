/*
 * Runs single FTP commands against the server described by an FtpServer. Every public method
 * passes its command, path and files to Request. Request builds the address through MakeUri, sends
 * the upload if there is one, and then either saves the reply to a file or returns it as text.
 * Each call overwrites StatusDescription, while WelcomeMessage keeps the greeting from the first
 * call that succeeded.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GarneZo {
    /// <summary>
    /// FTP requests against one server, one FtpWebRequest a call. Paths are as the callers keep
    /// them: "" is the login directory, "name" is below it, "/name" is below the root. A call never
    /// throws: its outcome goes to Server.HasError and Server.LastErrorMessage, reset each call.
    /// </summary>
    public class Ftp {
        /// <summary>
        /// Control that shows the wait cursor while a request runs; when null, no cursor is
        /// changed.
        /// </summary>
        private Control owner;
        public FtpServer Server { get; private set; }
        /// <summary>
        /// Set from the first successful response only; later responses never replace it.
        /// </summary>
        public string WelcomeMessage { get; private set; }
        /// <summary>
        /// The server's status line for the last call, or its error message when that call failed.
        /// </summary>
        public string StatusDescription { get; private set; }
        public Ftp(Control owner, FtpServer server) {
            this.owner = owner;
            Server = server;
        }
        public string[] ListDirectoryDetails(string remoteDir) {
            string text = Request(WebRequestMethods.Ftp.ListDirectoryDetails, remoteDir, true, null, null, null);
            // A failed request gives an empty array, the same as an empty listing, so callers must
            // check Server.HasError to tell the two apart.
            if(text == null) return new string[0];
            // Accepts both CRLF and LF line ends and drops blank lines, e.g. "a\r\n\r\nb\n" gives
            // ["a", "b"].
            return text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
        public void DownloadFile(string remoteFile, string localFile) {
            Request(WebRequestMethods.Ftp.DownloadFile, remoteFile, false, null, null, localFile);
        }
        public void UploadFile(string remoteFile, string localFile) {
            Request(WebRequestMethods.Ftp.UploadFile, remoteFile, false, null, localFile, null);
        }
        public void DeleteFile(string remoteFile) {
            Request(WebRequestMethods.Ftp.DeleteFile, remoteFile, false, null, null, null);
        }
        public void RemoveDirectory(string remoteDir) {
            Request(WebRequestMethods.Ftp.RemoveDirectory, remoteDir, false, null, null, null);
        }
        public void MakeDirectory(string remoteDir) {
            Request(WebRequestMethods.Ftp.MakeDirectory, remoteDir, false, null, null, null);
        }
        public void Rename(string remoteFile, string newName) {
            Request(WebRequestMethods.Ftp.Rename, remoteFile, false, newName, null, null);
        }
        /// <summary>
        /// The reply text is discarded, so its result reaches callers only through
        /// StatusDescription.
        /// </summary>
        public void PrintWorkingDirectory(string dir) {
            Request(WebRequestMethods.Ftp.PrintWorkingDirectory, dir, true, null, null, null);
        }
        /// <summary>
        /// Sends one request. The upload comes from uploadFile, the reply goes to downloadFile, or
        /// else is returned as text.
        /// </summary>
        private string Request(string method, string path, bool isDirectory, string renameTo, string uploadFile, string downloadFile) {
            Server.HasError = false;
            Server.LastErrorMessage = null;
            // The cursor is saved first so that the finally block can restore it on success and on
            // failure alike.
            Cursor cursor = owner == null ? null : owner.Cursor;
            if(owner != null) owner.Cursor = Cursors.WaitCursor;
            try {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(MakeUri(path, isDirectory));
                request.Method = method;
                // Each request closes its control connection once the reply arrives, so calls
                // share no session state.
                request.KeepAlive = false;
                // With no user name, no credentials are set on the request.
                if(!string.IsNullOrEmpty(Server.UserName)) request.Credentials = new NetworkCredential(Server.UserName, Server.Password);
                if(renameTo != null) request.RenameTo = renameTo;
                // The upload body must be fully written before GetResponse, which completes the
                // command and waits for the server.
                if(uploadFile != null) {
                    using(Stream src = System.IO.File.OpenRead(uploadFile))
                    using(Stream dst = request.GetRequestStream()) src.CopyTo(dst);
                }
                using(FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using(Stream stream = response.GetResponseStream()) {
                    if(WelcomeMessage == null) WelcomeMessage = response.WelcomeMessage;
                    string text = null;
                    if(downloadFile != null) {
                        using(Stream dst = System.IO.File.Create(downloadFile)) stream.CopyTo(dst);
                    } else {
                        // The reply is decoded by StreamReader's default encoding.
                        text = new StreamReader(stream).ReadToEnd();
                    }
                    StatusDescription = response.StatusDescription;
                    return text;
                }
            } catch(WebException ex) {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                // The server's own status line is preferred; if the error came with no FTP
                // response, for example when the connection failed, the exception message is used.
                Server.LastErrorMessage = response != null && !string.IsNullOrEmpty(response.StatusDescription) ? response.StatusDescription : ex.Message;
                Server.HasError = true;
            } catch(Exception ex) {
                Server.LastErrorMessage = ex.Message;
                Server.HasError = true;
            } finally {
                if(owner != null) owner.Cursor = cursor;
            }
            // Only failing calls reach here, because success returns inside the try block.
            StatusDescription = Server.LastErrorMessage;
            return null;
        }
        private Uri MakeUri(string path, bool isDirectory) {
            if(path.StartsWith("/")) path = "%2F" + path.Substring(1);
            // Directory addresses get a trailing slash, so "pub" becomes "pub/", while "" stays
            // empty and addresses the login directory.
            if(isDirectory && path.Length > 0 && !path.EndsWith("/")) path += "/";
            return new Uri(string.Format("ftp://{0}:{1}/{2}", Server.Host, Server.Port, path));
        }
    }
}
