/*
 * Starts a pyftpdlib server as a child process for one test class and hands out FtpServer settings
 * that point at it. The constructor makes the folder, picks a port, launches python3 with the port
 * and folder as arguments, then waits until the port accepts connections. Dispose stops the
 * process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GarneZo;

namespace I4Edit.Tests
{
    /// <summary>
    /// A real FTP server (Debian's python3-pyftpdlib) on 127.0.0.1, a free port and a temporary
    /// folder, with two users who may write: tester logs in at the root, lodger in /login below it.
    /// </summary>
    public sealed class FtpServerFixture : IDisposable
    {
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "i4edit-ftp-" + Guid.NewGuid().ToString("N"));
        public int Port { get; }
        private readonly Process process;

        public FtpServerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Root, "login"));
            // Binding port 0 makes the system pick a free port; the listener is stopped again so
            // the Python server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Port and Root arrive as sys.argv[1] and sys.argv[2]; both users get the same home
            // and permissions, and the on_login hook only moves lodger's working folder to /login.
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-c \"import sys; from pyftpdlib import servers, handlers, authorizers; a = authorizers.DummyAuthorizer(); " +
                "[a.add_user(u, 'secret', sys.argv[2], perm='elradfmwMT') for u in ('tester', 'lodger')]; h = handlers.FTPHandler; h.authorizer = a; " +
                "h.on_login = lambda s, u: setattr(s.fs, 'cwd', '/login') if u == 'lodger' else None; " +
                $"servers.FTPServer(('127.0.0.1', int(sys.argv[1])), h).serve_forever()\" {Port} \"{Root}\"")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Reading both redirected streams asynchronously keeps their pipe buffers from filling
            // up and stalling the server.
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            // Up to 100 attempts 100 ms apart give the server about ten seconds to start
            // listening.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the FTP server did not start");
        }

        public FtpServer Server(string password = "secret") => new FtpServer
        {
            ID = "1", Caption = "local", Host = "127.0.0.1", Port = Port, UserName = "tester", Password = password,
        };

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited; ignoring
            // it lets the folder still be deleted.
            try { process.Kill(); } catch (InvalidOperationException) { }
            Directory.Delete(Root, true);
        }
    }
}
