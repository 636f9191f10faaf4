/*
 * Converts between NetSuite contact records and generic contacts in both directions for the
 * synchronizer. Reading asks the contacts helper for the contacts changed since the last sync and
 * turns each one's email, default address and phone into single primary entries. Writing flattens
 * each generic contact back into one record and creates it through the same helper. Contacts need
 * no separate content-loading step.
 */
using System;
using System.Collections.Generic;
using DataSynchronizer;
using NetSuiteContactHelper;
using GenericEntities;

namespace NetSuiteAdapter
{
    public class NetSuitContactSyncDataSource : ISyncDataSource<GenericContact>
    {
        public string Id
        {
            get
            {
                return "NetSuite Contacts Sync Data Source";
            }
        }

        /// <summary>
        /// The result is a built list, so enumerating it twice does not query NetSuite again.
        /// </summary>
        public IEnumerable<GenericContact> GetItemHeaders(DateTime? lastSyncTime)
        {
            var netSuiteContacts = ContactsHelper.GetAllContacts(lastSyncTime);
            List<GenericContact> genericContacts = new List<GenericContact>();
            GenericContact genericContact;
            GenericEmail genericEmail;
            GenericAddresss genericAddress;
            GenericPhoneNumber genericPhone;
            foreach (var netSuiteContact in netSuiteContacts)
            {
                genericContact = new GenericContact();
                // entityId becomes Title, and WriteItems writes Title back into both title and
                // entityId, so the two stay paired on a round trip.
                genericContact.Title = netSuiteContact.entityId;
                // A null or empty field adds no entry, so a contact without an email gets no blank
                // address in Emails.
                if (!String.IsNullOrEmpty(netSuiteContact.email))
                {
                    genericEmail = new GenericEmail();
                    genericEmail.Address = netSuiteContact.email;
                    genericEmail.IsPrimary = true;
                    genericContact.Emails.Add(genericEmail);
                }
                if (!String.IsNullOrEmpty(netSuiteContact.defaultAddress))
                {
                    genericAddress = new GenericAddresss();
                    genericAddress.Address = netSuiteContact.defaultAddress;
                    genericAddress.IsPrimary = true;
                    genericContact.Addresses.Add(genericAddress);
                }
                if (!String.IsNullOrEmpty(netSuiteContact.phone))
                {
                    genericPhone = new GenericPhoneNumber();
                    genericPhone.Number = netSuiteContact.phone;
                    genericPhone.IsPrimary = true;
                    genericContact.PhoneNumbers.Add(genericPhone);
                }

                genericContacts.Add(genericContact);
            }
            return genericContacts;
        }

        /// <summary>
        /// Nothing to load, because GetItemHeaders already sets every mapped field.
        /// </summary>
        public void LoadItemContents(IEnumerable<GenericContact> items)
        {
        }

        public void WriteItems(IEnumerable<GenericContact> items)
        {
            foreach (var item in items)
            {
                NetSuiteDocumentHelper.NetSuite.Contact netSuiteContact = new NetSuiteDocumentHelper.NetSuite.Contact();
                netSuiteContact.title = item.Title;
                netSuiteContact.entityId = item.Title;
                // Only the first non-empty entry of each collection is kept, in collection order,
                // and IsPrimary is ignored. For Emails "", "a@x", "b@y" the record gets "a@x" and
                // "b@y" is dropped. An empty collection leaves the field unset.
                foreach (var address in item.Addresses)
                {
                    if (!String.IsNullOrEmpty(address.Address))
                    {
                        netSuiteContact.defaultAddress = address.Address;
                        break;
                    }
                }
                foreach (var email in item.Emails)
                {
                    if (!String.IsNullOrEmpty(email.Address))
                    {
                        netSuiteContact.email = email.Address;
                        break;
                    }
                }
                foreach (var phone in item.PhoneNumbers)
                {
                    if (!String.IsNullOrEmpty(phone.Number))
                    {
                        netSuiteContact.phone = phone.Number;
                        break;
                    }
                }
                // Each item gets its own create call; if one throws, the loop stops and later
                // items are not sent.
                ContactsHelper.CreateContact(netSuiteContact);
            }
        }
    }
}
