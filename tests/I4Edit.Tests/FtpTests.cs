/*
 * Runs Ftp against the live fixture server and checks the results in the fixture's Root folder,
 * and parses listing lines with FtpFileInfo. Failed calls do not throw: the tests read HasError
 * and LastErrorMessage on the FtpServer object after each call.
 */
using System.IO;
using System.Linq;
using GarneZo;
using Xunit;

namespace I4Edit.Tests
{
    /// <summary>
    /// xUnit creates one FtpServerFixture for the whole class, so every test shares one server
    /// process and one Root folder.
    /// </summary>
    public class FtpTests : IClassFixture<FtpServerFixture>
    {
        private readonly FtpServerFixture fixture;
        public FtpTests(FtpServerFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void FilesAndFoldersGoUpDownAndAway()
        {
            var server = fixture.Server();
            var ftp = new Ftp(null, server);
            string local = Path.GetTempFileName();
            File.WriteAllText(local, "hello ftp");

            ftp.MakeDirectory("docs");
            ftp.UploadFile("docs/a.txt", local);
            // Passing LastErrorMessage as the assertion message shows the server's reply if the
            // upload failed.
            Assert.False(server.HasError, server.LastErrorMessage);
            Assert.Equal("hello ftp", File.ReadAllText(Path.Combine(fixture.Root, "docs", "a.txt")));

            // An empty path lists tester's home, which is the fixture's Root.
            var root = ftp.ListDirectoryDetails("").Select(l => new FtpFileInfo(l)).ToList();
            Assert.Contains(root, f => f.FileName == "docs" && f.isDirectory);
            var docs = ftp.ListDirectoryDetails("/docs").Select(l => new FtpFileInfo(l)).Single();
            // 9 is the byte length of "hello ftp".
            Assert.Equal(("a.txt", false, 9L), (docs.FileName, docs.isDirectory, docs.Size));
            Assert.NotNull(ftp.WelcomeMessage);

            // The new name is relative to the old file's folder, as the download of docs/b.txt
            // below relies on.
            ftp.Rename("docs/a.txt", "b.txt");
            string back = Path.GetTempFileName();
            ftp.DownloadFile("docs/b.txt", back);
            Assert.Equal("hello ftp", File.ReadAllText(back));

            ftp.DeleteFile("docs/b.txt");
            // docs is removed only after its file is deleted, because the folder must be empty.
            ftp.RemoveDirectory("docs");
            Assert.False(server.HasError, server.LastErrorMessage);
            Assert.False(Directory.Exists(Path.Combine(fixture.Root, "docs")));
        }

        [Fact]
        public void ServerErrorsSetHasErrorWithTheServersMessageAndClearOnTheNextCall()
        {
            var server = fixture.Server();
            var ftp = new Ftp(null, server);
            ftp.DownloadFile("missing.txt", Path.GetTempFileName());
            Assert.True(server.HasError);
            // 550 is the FTP reply for a file that is not available; the 530 below is the reply
            // for a failed login.
            Assert.StartsWith("550", server.LastErrorMessage);

            ftp.ListDirectoryDetails("");
            // A successful call on the same server object clears the flag.
            Assert.False(server.HasError);

            var wrong = fixture.Server("wrong");
            new Ftp(null, wrong).ListDirectoryDetails("");
            Assert.True(wrong.HasError);
            Assert.StartsWith("530", wrong.LastErrorMessage);
        }

        [Fact]
        public void UnixListingLinesGiveTheirColumns()
        {
            var file = new FtpFileInfo("-rw-r--r--   1 owner group      1536 Dec 14 05:25 read me.txt");
            // Comparing one tuple checks every parsed column at once; the file name keeps its
            // space.
            Assert.Equal((FTPServerStyle.Unix_ls, "rw-r--r--", 1, "owner", "group", 1536L, "Dec 14 05:25", "read me.txt", false),
                (file.ServerStyle, file.Permission, file.FileCode, file.Owner, file.Group, file.Size, file.Date, file.FileName, file.isDirectory));
            var dir = new FtpFileInfo("drwxr-xr-x   2 owner group      4096 Jan  3  2025 src");
            Assert.True(dir.isDirectory);
            Assert.Equal("src", dir.FileName);
            // A symbolic link counts as a directory, and its FileName keeps the "-> target" part.
            var link = new FtpFileInfo("lrwxrwxrwx   1 owner group         8 Jan  3  2025 www -> /var/www");
            Assert.True(link.isDirectory);
            Assert.Equal("www -> /var/www", link.FileName);
            // A line without ls columns is taken as a bare NLST name.
            Assert.Equal(FTPServerStyle.NLST, new FtpFileInfo("plain.txt").ServerStyle);
        }
    }
}
