/*
 * Drives Outlook through COM interop from the command line. With "-" as the first argument it
 * prints the session's current user address; otherwise it builds a mail item from the recipient,
 * subject, body and attachment arguments and shows it. Returns 0 on success, and 1 on missing
 * arguments or any exception.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Outlook_SendMailItem
{
    public class OutlookMailSender
    {
        public static int Main(string[] args)
        {
            // With no arguments, prints usage and exits with 1 before Outlook is started.
            if (args.Length < 1)
            {
                System.Console.WriteLine("Usage: OutlookSender - // returns the default user name");
                System.Console.WriteLine("Usage: OutlookSender to subject body attachment // pops up an email");
                return 1;
            }
            try
            {
                Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                if ((args.Length > 0) && (args[0].Equals("-")))
                {
                    Outlook.Recipient currentUser = outlookApp.Session.CurrentUser;
                    System.Console.WriteLine(currentUser.Address);
                    outlookApp = null;
                    return 0;
                }
                Outlook.MailItem mailItem =
                    (Outlook.MailItem)outlookApp.CreateItem(Outlook.OlItemType.olMailItem);
                mailItem.To = args[0];
                if (args.Length > 1)
                    mailItem.Subject = args[1];
                if (args.Length > 2)
                    mailItem.Body = args[2];
                if (args.Length > 3)
                {
                    string source = args[3];
                    string displayName = args[3];
                    const int adByValue = 1;
                    // args[2] exists here because args.Length exceeds 3; for example, body "Hi"
                    // gives position 6.
                    int position = args[2].Length + 4;
                    mailItem.Attachments.Add(source, adByValue, position, displayName);
                }
                // Passing true opens the message modally, so Main blocks until the user closes it.
                mailItem.Display(true);
                mailItem = null;
                outlookApp = null;
            }
            catch (Exception e)
            {
                // Any failure is printed and the program returns 1.
                System.Console.WriteLine("{0} Exception caught: ", e);
                return 1;
            }
            return 0;
        }
    }
}
