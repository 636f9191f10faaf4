/*
 * Copies mail from an IMAP mailbox into NetSuite file records. MailLogging logs in to NetSuite and
 * stores the client in the static field that UploadDoument uses, so UploadDoument needs
 * MailLogging to have run first. It then connects to the IMAP server named in the application
 * settings. Messages matching the caller's search string are read first from INBOX and then from
 * the "Sent Mail" subfolder of "[Gmail]". Each one is saved as an .eml file in the current
 * directory, read back as bytes, and uploaded to folder "7" for inbox mail or "8" for sent mail.
 * Mail, socket and other errors are written to the console instead of being thrown.
 */
using System;
using EAGetMail;
using NetSuiteDocumentHelper.NetSuite;

namespace NetSuiteMailHelper
{
    public class MailHelper
    {
        static NetSuiteService service;
        public static void MailLogging(string lastupdatedate)
        {
            MailClient oClient = new MailClient("TryIt");
            MailServer oServer = new MailServer(NetSuiteDocumentHelper.Properties.Settings.Default.NetSuiteHelpers_MailHelper_ImapServer,
                    "mailbox.user@example.com",
                    "YOUR_MAIL_PASSWORD",
                    true,
                    ServerAuthType.AuthLogin,
                    ServerProtocol.Imap4);
            try
            {
                NetSuiteService newService = new NetSuiteService();
                newService.CookieContainer = new System.Net.CookieContainer();
                Passport passport = new Passport();
                passport.account = "YOUR_ACCOUNT_ID";
                passport.email = "integration.user@example.com";
                RecordRef role = new RecordRef();
                role.internalId = "3";
                passport.role = role;
                passport.password = "YOUR_PASSWORD";
                // The client is stored only after login returns, so a thrown login error jumps to
                // the catch blocks and no mail is read.
                newService.login(passport);
                service = newService;
                oClient.Connect(oServer);
                Imap4Folder[] folders = oClient.Imap4Folders;
                // Array.Find returns the first folder whose name starts with "INBOX", or null if
                // there is none.
                Imap4Folder folderInbox = Array.Find(folders,
            delegate(Imap4Folder folder) { return folder.Name.StartsWith("INBOX"); });
                oClient.SelectFolder(folderInbox);
                // The lastupdatedate string is passed to SearchMail unchanged as the search
                // condition.
                MailInfo[] infos = oClient.SearchMail(lastupdatedate);
                int index = infos.Length;
                string savepath = string.Empty;
                for (int i = 0; i < index; i++)
                {
                    MailInfo info = infos[i];
                    Mail oMail = oClient.GetMail(info);
                    // The disk name is the sender name plus the received time as day-month-year
                    // with a 12-hour "hh", made safe by ToFileName, and an existing file of that
                    // name is overwritten.
                    savepath = System.IO.Path.Combine(Environment.CurrentDirectory, ToFileName(oMail.From.Name + " " + oMail.ReceivedDate.ToString("dd-MM-yyyy hh-mm-ss") + ".eml"));
                    oMail.SaveAs(savepath, true);
                    byte[] inputByte = System.IO.File.ReadAllBytes(savepath);
                    // The upload name skips ToFileName, so characters replaced on disk are kept in
                    // the NetSuite name.
                    UploadDoument(inputByte, oMail.From.Name + " " + oMail.ReceivedDate.ToString("dd-MM-yyyy hh-mm-ss") + ".eml",
                        "7");
                }
                Imap4Folder folderMain = Array.Find(folders,
            delegate(Imap4Folder folder) { return folder.Name.StartsWith("[Gmail]"); });
                // The sent folder is found as a subfolder of the top-level folder whose name
                // starts with "[Gmail]".
                Imap4Folder folderSub = Array.Find(folderMain.SubFolders,
                    delegate(Imap4Folder folder) { return folder.Name.StartsWith("Sent Mail"); });
                oClient.SelectFolder(folderSub);
                MailInfo[] outboundinfos = oClient.SearchMail(lastupdatedate);
                int outbondIndex = outboundinfos.Length;
                for (int i = 0; i < outbondIndex; i++)
                {
                    MailInfo info = outboundinfos[i];
                    Mail oMail = oClient.GetMail(info);
                    // Sent messages are also named after the From name, which for this folder is
                    // the mailbox's own sender.
                    savepath = System.IO.Path.Combine(Environment.CurrentDirectory, ToFileName(oMail.From.Name + " " + oMail.ReceivedDate.ToString("dd-MM-yyyy hh-mm-ss") + ".eml"));
                    oMail.SaveAs(savepath, true);
                    byte[] inputByte = System.IO.File.ReadAllBytes(savepath);
                    UploadDoument(inputByte, oMail.From.Name + " " + oMail.ReceivedDate.ToString("dd-MM-yyyy hh-mm-ss") + ".eml",
                        "8");
                }
                // Quit is reached only when both folders were processed without an exception.
                oClient.Quit();
            }
            catch (MailServerException ep)
            {
                Console.WriteLine("Server Respond: {0}", ep.Message);
            }
            catch (System.Net.Sockets.SocketException es)
            {
                Console.WriteLine("Socket Error: {0}", es.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("System Error: {0}", e.Message);
            }
            // Close runs after the try whether it finished or an exception was caught and printed.
            oClient.Close();
        }
        public static void UploadDoument(byte[] inputByte, string documentName, string Internalid)
        {
            File newFile = new File();
            // The name is used exactly as given, and no extension is added, unlike
            // DocumentHelper.UploadDoument.
            newFile.name = documentName;
            RecordRef folder = new RecordRef();
            folder.type = RecordType.folder;
            // The target folder comes from the caller, "7" or "8" in MailLogging.
            folder.internalId = Internalid;
            newFile.folder = folder;
            newFile.content = inputByte;
            newFile.isOnline = true;
            newFile.isInactive = false;
            WriteResponse webResponse = service.add(newFile);
        }
        private static string ToFileName(string name)
        {
            // Each character that is not allowed in a file name is replaced with an underscore, so
            // the length stays the same; "A/B" becomes "A_B".
            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    }
}
