using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Debian's dovecot on 127.0.0.1:993, started by stubs/imap/start.sh, holding MailHelper's
    /// mailbox; shared by the tests of the "services" collection.
    /// </summary>
    public sealed class ImapStandIn : IDisposable
    {
        public const string User = "mailbox.user@example.com";
        public const string Password = "YOUR_MAIL_PASSWORD";
        public const string Inbox = "";
        public const string SentMail = "[Gmail]/Sent Mail";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "backend-imap-" + Guid.NewGuid().ToString("N"));
        private int count;

        public ImapStandIn()
        {
            Run("bash", "\"" + Path.Combine(StandIn.Root, "stubs", "imap", "start.sh") + "\" \"" + dir + "\"");
        }

        /// <summary>
        /// Puts a message into a folder of the mailbox, with the given arrival time.
        /// </summary>
        public void Drop(string folder, string message, DateTime arrived)
        {
            string path = Path.Combine(dir, "home", "Maildir", folder, "new", "test" + (++count) + "." + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(path, Encoding.UTF8.GetBytes(message.Replace("\r\n", "\n").Replace("\n", "\r\n")));
            File.SetLastWriteTimeUtc(path, arrived);
        }

        /// <summary>
        /// Empties every folder of the mailbox.
        /// </summary>
        public void Clear()
        {
            foreach (string folder in new[] { Inbox, SentMail })
            {
                foreach (string sub in new[] { "new", "cur" })
                {
                    foreach (string file in Directory.GetFiles(Path.Combine(dir, "home", "Maildir", folder, sub)))
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        public void Dispose()
        {
            Run("dovecot", "-c \"" + Path.Combine(dir, "dovecot.conf") + "\" stop");
        }

        private static void Run(string program, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " " + arguments + " failed: " + process.ExitCode);
                }
            }
        }
    }

    /// <summary>
    /// The tests that use the IMAP or the NetSuite stand-in, which each run once for them all.
    /// </summary>
    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<ImapStandIn>, ICollectionFixture<NetSuiteStandIn>
    {
    }
}
