/*
 * Plain data classes that hold calendar events, contacts and documents in one shape that every
 * source reads and writes. A contact keeps its emails, addresses and phone numbers in lists, and
 * each entry has an IsPrimary flag. A document carries its raw bytes in Contents.
 */
using System;
using System.Collections.Generic;

namespace GenericEntities
{
    /// <summary>
    /// A calendar event as every source sees it.
    /// </summary>
    public class GenericEvent
    {
        public string Title { get; set; }
        public string Contents { get; set; }
        public string Location { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    public class GenericContact
    {
        public string Title { get; set; }
        /// <summary>
        /// The three lists are get-only and set up when the contact is created, so they are never
        /// null. Callers add entries to them rather than replace them.
        /// </summary>
        public List<GenericEmail> Emails { get; } = new List<GenericEmail>();
        public List<GenericAddresss> Addresses { get; } = new List<GenericAddresss>();
        public List<GenericPhoneNumber> PhoneNumbers { get; } = new List<GenericPhoneNumber>();
    }

    public class GenericEmail
    {
        public string Address { get; set; }
        public bool IsPrimary { get; set; }
    }

    public class GenericAddresss
    {
        public string Address { get; set; }
        public bool IsPrimary { get; set; }
    }

    public class GenericPhoneNumber
    {
        public string Number { get; set; }
        public bool IsPrimary { get; set; }
    }

    public class GenericDocument
    {
        public string Name { get; set; }
        public string Extension { get; set; }
        public byte[] Contents { get; set; }
    }
}
