using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// A person the user exchanges mail with, known by address.
    /// </summary>
    public class Person
    {
        public string Address { get; set; }
        /// <summary>
        /// The name seen with the address, or the address while no name was seen.
        /// </summary>
        public string Description { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// The number of messages exchanged: from the person, or from the user to the person.
        /// </summary>
        public int Relevance { get; set; }
        public DateTime LastContact { get; set; }
        /// <summary>
        /// The newest mail the user sent with the person in To, Cc or Bcc.
        /// </summary>
        public DateTime LastAbstractReceiver { get; set; }
        /// <summary>
        /// The newest mail the user sent with the person in To.
        /// </summary>
        public DateTime LastReceiver { get; set; }
        public DateTime LastFrom { get; set; }
        public bool Me { get; set; }
        /// <summary>
        /// Seen only in Junk E-mail.
        /// </summary>
        public bool Spam { get; set; }
    }

    /// <summary>
    /// The persons read from the mailbox, stored by Storage with the time of the last index.
    /// </summary>
    public class PersonBase
    {
        public const string FileName = "Persons.xml";

        public DateTime LastIndex { get; set; }
        public List<Person> Persons { get; set; } = new List<Person>();

        /// <summary>
        /// Reads the mail of Inbox, Sent Items and Junk E-mail into the base: with full, all of it
        /// into an empty base, else only what came since the last index. Returns the messages read.
        /// </summary>
        public int Index(Application application, bool full)
        {
            DateTime since = full ? DateTime.MinValue : LastIndex;
            if (full) Persons.Clear();
            LastIndex = DateTime.Now;
            string me = application.Session.CurrentUser.Address;
            int read = 0;
            foreach (OlDefaultFolders folder in new OlDefaultFolders[] { OlDefaultFolders.olFolderInbox, OlDefaultFolders.olFolderSentMail, OlDefaultFolders.olFolderJunk })
            {
                bool junk = folder == OlDefaultFolders.olFolderJunk;
                foreach (MailItem mail in application.Session.GetDefaultFolder(folder).Items.OfType<MailItem>().Where(item => item.ReceivedTime > since))
                {
                    read++;
                    DateTime time = mail.ReceivedTime;
                    HashSet<Person> exchanged = new HashSet<Person>();
                    Person sender = See(mail.SenderEmailAddress, mail.SenderName, me, junk);
                    sender.LastFrom = Newest(sender.LastFrom, time);
                    exchanged.Add(sender);
                    foreach (Recipient recipient in mail.Recipients)
                    {
                        Person person = See(recipient.Address, recipient.Name, me, junk);
                        if (!sender.Me) continue;
                        person.LastAbstractReceiver = Newest(person.LastAbstractReceiver, time);
                        if (recipient.Type == (int)OlMailRecipientType.olTo) person.LastReceiver = Newest(person.LastReceiver, time);
                        exchanged.Add(person);
                    }
                    foreach (Person person in exchanged)
                    {
                        person.Relevance++;
                        person.LastContact = Newest(person.LastContact, time);
                    }
                }
            }
            return read;
        }

        /// <summary>
        /// Ranks the persons by importance, 1 first; of equal importance, the newer last contact
        /// first.
        /// </summary>
        public void RankByRelevance()
        {
            int rank = 0;
            foreach (Person person in Persons.OrderByDescending(p => p.Relevance).ThenByDescending(p => p.LastContact).ToList())
            {
                person.Rank = ++rank;
            }
        }

        private Person See(string address, string name, string me, bool junk)
        {
            Person person = Persons.Find(p => string.Equals(p.Address, address, StringComparison.OrdinalIgnoreCase));
            if (person == null)
            {
                person = new Person { Address = address, Description = address, Spam = true };
                Persons.Add(person);
            }
            if (!string.IsNullOrEmpty(name)) person.Description = name;
            person.Me = string.Equals(address, me, StringComparison.OrdinalIgnoreCase);
            person.Spam &= junk;
            return person;
        }

        private static DateTime Newest(DateTime a, DateTime b)
        {
            return a > b ? a : b;
        }
    }
}
