// A plain stand-in for Outlook's interop assembly: these machines have no Outlook and no COM.
// OUTLOOK_USER holds the profile's address.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem
    }

    public class Application
    {
        public NameSpace Session = new NameSpace();

        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }
    }

    public class NameSpace
    {
        public Recipient CurrentUser
        {
            get
            {
                string address = Environment.GetEnvironmentVariable("OUTLOOK_USER");
                if (string.IsNullOrEmpty(address))
                    throw new InvalidOperationException("No Outlook profile: OUTLOOK_USER is not set");
                return new Recipient { Address = address };
            }
        }
    }

    public class Recipient
    {
        public string Address;
    }

    public class Attachments : List<string>
    {
        /// <summary>
        /// Stores only a text entry, not an Outlook Attachment object.
        /// </summary>
        public void Add(string source, int type, int position, string displayName)
        {
            if (!File.Exists(source))
                throw new FileNotFoundException("Cannot find the attachment " + source, source);
            Add(displayName + " at position " + position);
        }
    }

    public class MailItem
    {
        public string To, Subject, Body;
        public Attachments Attachments = new Attachments();

        /// <summary>
        /// Writes the fields to the console and, if modal, reads one input line, where Outlook
        /// instead opens an inspector window.
        /// </summary>
        public void Display(bool modal)
        {
            Console.WriteLine("To: " + To);
            Console.WriteLine("Subject: " + Subject);
            foreach (string attachment in Attachments)
                Console.WriteLine("Attachment: " + attachment);
            Console.WriteLine(Body);
            if (modal)
                Console.In.ReadLine();
        }
    }
}
