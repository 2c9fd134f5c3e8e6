// SSH stand-in (a replacement for the device's SSH server, not part of the program): takes the
// firmware tool's password log-in, stores what scp uploads and runs the commands it sends in the
// device's home folder.
namespace SshStandIn
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Security.Claims;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.DevTunnels.Ssh;
    using Microsoft.DevTunnels.Ssh.Algorithms;
    using Microsoft.DevTunnels.Ssh.Events;
    using Microsoft.DevTunnels.Ssh.Messages;
    using Microsoft.DevTunnels.Ssh.Tcp;

    public class SshDevice
    {
        /// <summary>
        /// The log-in the firmware tool uses.
        /// </summary>
        public const string User = "root", Password = "CHANGE_ME";

        private readonly string m_Home;

        /// <summary>
        /// The device's home folder (/root), where uploads land and commands run.
        /// </summary>
        public SshDevice(string home)
        {
            m_Home = Path.GetFullPath(home);
            Directory.CreateDirectory(m_Home);
        }

        /// <summary>
        /// Serves the address and port until the process ends.
        /// </summary>
        public Task Serve(IPAddress address, int port)
        {
            SshServer server = new SshServer(SshSessionConfiguration.Default, new TraceSource("SshStandIn"));
            server.Credentials = new SshServerCredentials(new HostKey());
            server.SessionAuthenticating += (sender, e) =>
            {
                if (e.AuthenticationType == SshAuthenticationType.ClientPassword && e.Username == User && e.Password == Password)
                    e.AuthenticationTask = Task.FromResult(new ClaimsPrincipal(new ClaimsIdentity("password")));
            };
            server.ChannelOpening += (sender, e) => e.Channel.Request += (channel, r) =>
            {
                if (r.RequestType != "exec") return;
                string command = r.Request.ConvertTo<CommandRequestMessage>().Command;
                r.IsAuthorized = true;
                r.ResponseContinuation = reply => Task.Run(() => Run((SshChannel)channel, command));
            };
            return server.AcceptSessionsAsync(port, address);
        }

        private async Task Run(SshChannel channel, string command)
        {
            Console.WriteLine("> " + command);
            SshStream stream = new SshStream(channel);
            int status;
            try
            {
                status = command.StartsWith("scp -t") ? ScpSink(stream, command) : Execute(stream, command);
            }
            catch (Exception e)
            {
                Write(stream, "\u0001" + e.Message + "\n");
                status = 1;
            }
            await channel.CloseAsync((uint)status);
        }

        // The receiving end of scp: a "C<mode> <length> <name>" line, the bytes, a 0; each step answered with a 0.
        private int ScpSink(SshStream stream, string command)
        {
            string folder = m_Home;
            int at = command.IndexOf(" -d ");
            if (at >= 0) folder = Local(command.Substring(at + 4).Trim().Trim('\'', '"'));
            stream.WriteByte(0);
            for (string line; (line = ReadLine(stream)) != null;)
            {
                string[] part = line.Split(new[] { ' ' }, 3);
                if (part[0].StartsWith("C"))
                {
                    string path = Path.Combine(folder, part[2]);
                    stream.WriteByte(0);
                    using (FileStream file = File.Create(path))
                    {
                        byte[] buffer = new byte[32768];
                        for (long left = long.Parse(part[1]); left > 0;)
                        {
                            int n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                            if (n <= 0) throw new EndOfStreamException();
                            file.Write(buffer, 0, n);
                            left -= n;
                        }
                    }
                    stream.ReadByte();
                    Console.WriteLine("stored " + path);
                }
                stream.WriteByte(0);
            }
            return 0;
        }

        // Commands the tool sends: tar, chmod and the package's own scripts run for real; a restart is only shown.
        private int Execute(SshStream stream, string command)
        {
            if (command.StartsWith("shutdown"))
            {
                Write(stream, "The device restarts.\n");
                return 0;
            }
            if (!(command.StartsWith("tar ") || command.StartsWith("chmod ") || command.StartsWith("./")))
            {
                Write(stream, command + ": not found\n");
                return 127;
            }
            ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"" + command.Replace("\"", "\\\"") + " 2>&1\"")
            {
                WorkingDirectory = m_Home,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                Write(stream, process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        // A path on the device (/root is the home folder) as a path here.
        private string Local(string path)
        {
            if (path == "/root" || path.StartsWith("/root/")) path = path.Substring(5);
            return Path.Combine(m_Home, path.TrimStart('/'));
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int c; (c = stream.ReadByte()) != '\n'; line.Append((char)c))
                if (c < 0) return null;
            return line.ToString();
        }

        // An RSA host key whose public blob always says ssh-rsa: the library would name it after the
        // signature algorithm (rsa-sha2-512), which the tool's SSH library refuses.
        private class HostKey : Rsa.KeyPair, IKeyPair
        {
            public HostKey() : base(2048) { }

            Microsoft.DevTunnels.Ssh.Buffer IKeyPair.GetPublicKeyBytes(string algorithmName) => GetPublicKeyBytes(KeyAlgorithmName);
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
