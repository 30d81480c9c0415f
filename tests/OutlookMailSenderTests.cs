/*
 * Calls the program's Main in-process with the Outlook stub behind it, checking the exit code and
 * console output for usage, the current user's address, a displayed mail and a missing attachment.
 */
using System;
using System.IO;
using Xunit;

namespace Outlook_SendMailItem
{
    public class OutlookMailSenderTests
    {
        private static string Run(int exitCode, params string[] args)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // An empty input keeps a modal Display from waiting, because ReadLine returns null at
            // once.
            Console.SetIn(new StringReader(""));
            Assert.Equal(exitCode, OutlookMailSender.Main(args));
            return output.ToString();
        }

        [Fact]
        public void NoArgumentsPrintsUsage()
        {
            Assert.StartsWith("Usage: OutlookSender -", Run(1));
        }

        [Fact]
        public void DashPrintsCurrentUserAddress()
        {
            Environment.SetEnvironmentVariable("OUTLOOK_USER", "ann@example.com");
            Assert.Equal("ann@example.com" + Environment.NewLine, Run(0, "-"));
        }

        [Fact]
        public void MailShowsAttachmentAtBodyLengthPlusFour()
        {
            string file = Path.GetTempFileName();
            string shown = Run(0, "bob@example.com", "Report", "hi", file);
            // Position 6 is the body "hi" (two characters) plus four, and stripping carriage
            // returns lets the expected text match Windows line endings.
            Assert.Contains("To: bob@example.com\nSubject: Report\nAttachment: " + file + " at position 6\nhi\n",
                shown.Replace("\r", ""));
        }

        [Fact]
        public void MissingAttachmentIsCaught()
        {
            string shown = Run(1, "bob@example.com", "Report", "hi", "/no/such/file");
            Assert.Contains("Exception caught", shown);
            Assert.DoesNotContain("To:", shown);
        }
    }
}
