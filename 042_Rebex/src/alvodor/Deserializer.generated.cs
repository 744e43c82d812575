/*
 * Fills in-memory objects from XML read through a forward-only XmlReader, with one deserializer
 * class per element shape. Each class keeps one cached instance per qualification name, found with
 * nddso.peips and registered with nddso.qovip. Each class overrides uyzam to walk the reader in a
 * do/while loop, switching on the local name of each element or attribute and writing the text
 * that follows into a field of the props object. Repeated items are read through a ReadSubtree
 * reader, and each item element is handed as its own subtree to the item's cached deserializer
 * through vccpr. Nine classes send names their switch does not list to another deserializer
 * fetched with a null name (EntityDeserializer for seven of them), which writes into the same
 * props object; the other six ignore such names.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

  /// <summary>
  /// Collects Position values into zqfrt.xsbtu. The entity deserializers in this document reach it
  /// through their default switch branch, passing their own props object.
  /// </summary>
  internal class EntityDeserializer : loqhh<zqfrt> {
    /// <summary>
    /// Returns the instance cached under qualificationName, and creates and registers one on the
    /// first miss. Later calls with the same name get that same object, so any field it sets is
    /// shared by every caller. Every GetInstance below follows this pattern.
    /// </summary>
    public static EntityDeserializer GetInstance(string qualificationName) {
      EntityDeserializer cachedDeserializer = nddso.peips<EntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new EntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public EntityDeserializer(string qualificationName) : base(qualificationName) {

    }

    /// <summary>
    /// The list starts as a copy of whatever props.xsbtu already holds, so Positions read here are
    /// appended rather than replacing earlier ones. Example: if xsbtu holds 2 entries and the
    /// reader yields one Position, xsbtu ends with 3. If xsbtu was null and no Position is found,
    /// it ends as an empty array, not null.
    /// </summary>
    public override void uyzam(XmlReader reader, zqfrt props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      List<ihdda> positions;
      if (props.xsbtu == null) {
        positions = new List<ihdda>();
      } else {
        positions = new List<ihdda>(props.xsbtu);
      }

      // A do/while handles the current node before ovvrv is first called, so the node the reader
      // is on at entry (after the optional uzcoh) is always examined.
      do {

        // Elements and attributes are both matched by local name, so Position counts whether it
        // appears as a child element or as an attribute of the current element.
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string value;
          switch (localName) {

            case "Position":
              // Read steps to the node after Position, and that node's Value goes through
              // qzldw.tyzgl. For an element with text content, that node is its text child.
              reader.Read();
              value = reader.Value;
              positions.Add(qzldw.tyzgl(value));
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));

      props.xsbtu = positions.ToArray();
    }
  }

  /// <summary>
  /// Reads the Address text into cbgir and lets EntityDeserializer handle every other name, writing
  /// into the same cyasw object.
  /// </summary>
  internal class AddressEntityDeserializer : loqhh<cyasw> {
    private EntityDeserializer refTypeValue;

    public static AddressEntityDeserializer GetInstance(string qualificationName) {
      AddressEntityDeserializer cachedDeserializer = nddso.peips<AddressEntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new AddressEntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public AddressEntityDeserializer(string qualificationName) : base(qualificationName) {
      // GetInstance(null) uses the cache, so every class built this way gets the same
      // EntityDeserializer instance once the first one has registered it.
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, cyasw props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string value;
          switch (localName) {

            case "Address":
              // An empty, self-closing element has no text child, and Read would move on to the
              // next node and take that node's Value. The check leaves the field unchanged
              // instead.
              if (!reader.IsEmptyElement) {
                reader.Read();
                value = reader.Value;
                props.cbgir = value;
              }
              break;
            // Any other name, including Position, is passed with the same reader to the base
            // deserializer. That call runs its own loop on the reader, so this loop resumes
            // wherever the call leaves the reader.
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads TaskString and an Assignees list of EmailUser items into irpzp. Other names fall back to
  /// EntityDeserializer.
  /// </summary>
  internal class TaskSuggestionDeserializer : loqhh<irpzp> {
    private EntityDeserializer refTypeValue;
    /// <summary>
    /// This field is fetched from the cache on each EmailUser item rather than in the constructor,
    /// so it holds whichever instance was fetched last.
    /// </summary>
    private EmailUserDeserializer propertyValueDeserializer;

    public static TaskSuggestionDeserializer GetInstance(string qualificationName) {
      TaskSuggestionDeserializer cachedDeserializer = nddso.peips<TaskSuggestionDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new TaskSuggestionDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public TaskSuggestionDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, irpzp props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string taskString;
          XmlReader assigneesReader;
          List<sigta> assignees;
          switch (localName) {

            case "TaskString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                taskString = reader.Value;
                props.bhjrm = taskString;
              }
              break;
            case "Assignees":
              // ReadSubtree gives a reader limited to the Assignees element and its descendants,
              // so stmtu on it stops at the end of that element instead of running into later
              // siblings.
              assigneesReader = reader.ReadSubtree();
              assignees = new List<sigta>();
              while (stmtu(assigneesReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName1 = assigneesReader.LocalName;
                  switch (localName1) {

                    case "EmailUser":
                      propertyValueDeserializer = EmailUserDeserializer.GetInstance("EmailUser");
                      // vccpr receives a subtree holding only this EmailUser and returns the
                      // filled sigta to add. uugem is then given the outer reader and the element
                      // name.
                      assignees.Add(propertyValueDeserializer.vccpr(assigneesReader.ReadSubtree()));
                      uugem(reader, "EmailUser");
                      break;
                  }
                }

                uzcoh(assigneesReader);
              }

              // This runs even when no EmailUser was found, so each Assignees element replaces
              // qdfeo, possibly with an empty array. A second Assignees element overwrites the
              // first.
              props.qdfeo = assignees.ToArray();
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Fills a sigta from Name and UserId. There is no default branch, so any other name inside an
  /// EmailUser is passed over.
  /// </summary>
  internal class EmailUserDeserializer : loqhh<sigta> {
    public static EmailUserDeserializer GetInstance(string qualificationName) {
      EmailUserDeserializer cachedDeserializer = nddso.peips<EmailUserDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new EmailUserDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public EmailUserDeserializer(string qualificationName) : base(qualificationName) {

    }

    public override void uyzam(XmlReader reader, sigta props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string name, userId;
          switch (localName) {

            case "Name":
              if (!reader.IsEmptyElement) {
                reader.Read();
                name = reader.Value;
                props.tkycm = name;
              }
              break;
            case "UserId":
              if (!reader.IsEmptyElement) {
                reader.Read();
                userId = reader.Value;
                props.dtjcm = userId;
              }
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads the same three phone names as PhoneDeserializer, but into twqxr fields, and falls back
  /// to EntityDeserializer for Position and any other name.
  /// </summary>
  internal class PhoneEntityDeserializer : loqhh<twqxr> {
    private EntityDeserializer refTypeValue;

    public static PhoneEntityDeserializer GetInstance(string qualificationName) {
      PhoneEntityDeserializer cachedDeserializer = nddso.peips<PhoneEntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new PhoneEntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public PhoneEntityDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, twqxr props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string originalPhoneString, phoneString, phoneType;
          switch (localName) {

            case "OriginalPhoneString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                originalPhoneString = reader.Value;
                props.vboyq = originalPhoneString;
              }
              break;
            case "PhoneString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                phoneString = reader.Value;
                props.iwcax = phoneString;
              }
              break;
            case "Type":
              if (!reader.IsEmptyElement) {
                reader.Read();
                phoneType = reader.Value;
                props.ehvyl = phoneType;
              }
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads two name strings, four repeated lists and ContactString into wbgkt. PhoneNumbers items
  /// go through PhoneDeserializer, while Urls, EmailAddresses and Addresses items are taken as
  /// plain text.
  /// </summary>
  internal class ContactEntityDeserializer : loqhh<wbgkt> {
    private EntityDeserializer refTypeValue;
    /// <summary>
    /// This field is fetched from the cache on each Phone item, so it holds the last instance
    /// fetched.
    /// </summary>
    private PhoneDeserializer refPropertyValueDeserializer;

    public static ContactEntityDeserializer GetInstance(string qualificationName) {
      ContactEntityDeserializer cachedDeserializer = nddso.peips<ContactEntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new ContactEntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public ContactEntityDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, wbgkt props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string personName, businessName;
          XmlReader phonesReader;
          List<rddhf> phones;
          XmlReader urlsReader;
          List<string> urls;
          string url;
          XmlReader emailAddressesReader;
          List<string> emailAddresses;
          string emailAddress;
          XmlReader addressesReader;
          List<string> addresses;
          string address;
          switch (localName) {

            case "PersonName":
              if (!reader.IsEmptyElement) {
                reader.Read();
                personName = reader.Value;
                props.rlduv = personName;
              }
              break;
            case "BusinessName":
              if (!reader.IsEmptyElement) {
                reader.Read();
                businessName = reader.Value;
                props.dfcvr = businessName;
              }
              break;
            case "PhoneNumbers":
              // The subtree reader keeps the item loop inside PhoneNumbers. Each Phone child is
              // then read from its own nested subtree.
              phonesReader = reader.ReadSubtree();
              phones = new List<rddhf>();
              while (stmtu(phonesReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName1 = phonesReader.LocalName;
                  switch (localName1) {

                    case "Phone":
                      refPropertyValueDeserializer = PhoneDeserializer.GetInstance("Phone");
                      phones.Add(refPropertyValueDeserializer.vccpr(phonesReader.ReadSubtree()));
                      uugem(reader, "Phone");
                      break;
                  }
                }

                uzcoh(phonesReader);
              }

              // whuff is replaced on each PhoneNumbers element, so a later PhoneNumbers element
              // overwrites the earlier one rather than adding to it. The three text lists below
              // are replaced in the same way.
              props.whuff = phones.ToArray();
              break;
            case "Urls":
              urlsReader = reader.ReadSubtree();
              urls = new List<string>();
              while (stmtu(urlsReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName2 = urlsReader.LocalName;
                  switch (localName2) {

                    case "Url":
                      // Read moves the Urls subtree reader from the Url element to its text child,
                      // whose Value is the item. That subtree reader, not the outer one, is then
                      // given to uzcoh.
                      urlsReader.Read();
                      url = urlsReader.Value;
                      urls.Add(url);
                      break;
                  }
                }

                uzcoh(urlsReader);
              }

              props.xahqa = urls.ToArray();
              break;
            case "EmailAddresses":
              // Same pattern as Urls: each EmailAddress child contributes its text, and infji
              // receives the collected array.
              emailAddressesReader = reader.ReadSubtree();
              emailAddresses = new List<string>();
              while (stmtu(emailAddressesReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName3 = emailAddressesReader.LocalName;
                  switch (localName3) {

                    case "EmailAddress":
                      emailAddressesReader.Read();
                      emailAddress = emailAddressesReader.Value;
                      emailAddresses.Add(emailAddress);
                      break;
                  }
                }

                uzcoh(emailAddressesReader);
              }

              props.infji = emailAddresses.ToArray();
              break;
            case "Addresses":
              // Address here is matched only inside this subtree's loop, and each match adds one
              // string to uxnig.
              addressesReader = reader.ReadSubtree();
              addresses = new List<string>();
              while (stmtu(addressesReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName4 = addressesReader.LocalName;
                  switch (localName4) {

                    case "Address":
                      addressesReader.Read();
                      address = addressesReader.Value;
                      addresses.Add(address);
                      break;
                  }
                }

                uzcoh(addressesReader);
              }

              props.uxnig = addresses.ToArray();
              break;
            case "ContactString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string contactString = reader.Value;
                props.viaqs = contactString;
              }
              break;
            // Names not listed, including Position, go to EntityDeserializer along with this wbgkt
            // object.
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Fills an rddhf from OriginalPhoneString, PhoneString and Type. In this document it serves each
  /// Phone item inside PhoneNumbers, and it skips unknown names because it has no default branch.
  /// </summary>
  internal class PhoneDeserializer : loqhh<rddhf> {
    public static PhoneDeserializer GetInstance(string qualificationName) {
      PhoneDeserializer cachedDeserializer = nddso.peips<PhoneDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new PhoneDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public PhoneDeserializer(string qualificationName) : base(qualificationName) {

    }

    public override void uyzam(XmlReader reader, rddhf props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string originalPhoneString, phoneString, phoneType;
          switch (localName) {

            case "OriginalPhoneString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                originalPhoneString = reader.Value;
                props.zsgyb = originalPhoneString;
              }
              break;
            case "PhoneString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                phoneString = reader.Value;
                props.txacg = phoneString;
              }
              break;
            case "Type":
              if (!reader.IsEmptyElement) {
                reader.Read();
                phoneType = reader.Value;
                props.ipslu = phoneType;
              }
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads attendees, three text fields and two timestamps into lkrgf. Each timestamp has its own
  /// flag (yeove for StartTime, uhikw for EndTime) that records whether the value was read.
  /// </summary>
  internal class MeetingSuggestionDeserializer : loqhh<lkrgf> {
    private EntityDeserializer refTypeValue;
    private EmailUserDeserializer refPropertyValueDeserializer;

    public static MeetingSuggestionDeserializer GetInstance(string qualificationName) {
      MeetingSuggestionDeserializer cachedDeserializer = nddso.peips<MeetingSuggestionDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new MeetingSuggestionDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public MeetingSuggestionDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, lkrgf props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string endTime;
          XmlReader attendeesReader;
          List<sigta> attendees;
          string location;
          string startTime;
          string subject;
          string meetingString;
          switch (localName) {

            case "Attendees":
              // Built like Assignees in TaskSuggestionDeserializer: each EmailUser subtree yields
              // one sigta, and mbuss is replaced with the collected array.
              attendeesReader = reader.ReadSubtree();
              attendees = new List<sigta>();
              while (stmtu(attendeesReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName1 = attendeesReader.LocalName;
                  switch (localName1) {

                    case "EmailUser":
                      refPropertyValueDeserializer = EmailUserDeserializer.GetInstance("EmailUser");
                      attendees.Add(refPropertyValueDeserializer.vccpr(attendeesReader.ReadSubtree()));
                      uugem(reader, "EmailUser");
                      break;
                  }
                }

                uzcoh(attendeesReader);
              }

              props.mbuss = attendees.ToArray();
              break;
            case "Location":
              if (!reader.IsEmptyElement) {
                reader.Read();
                location = reader.Value;
                props.fvzbt = location;
              }
              break;
            case "Subject":
              if (!reader.IsEmptyElement) {
                reader.Read();
                subject = reader.Value;
                props.zdmsi = subject;
              }
              break;
            case "MeetingString":
              if (!reader.IsEmptyElement) {
                reader.Read();
                meetingString = reader.Value;
                props.ssbec = meetingString;
              }
              break;
            // Convert.ToDateTime parses using the invariant culture and throws FormatException on
            // text it cannot read. The has-value flag is set only after parsing succeeds.
            case "StartTime":
              if (!reader.IsEmptyElement) {
                reader.Read();
                startTime = reader.Value;
                props.saumy = Convert.ToDateTime(startTime,
                  System.Globalization.CultureInfo.InvariantCulture);
                props.yeove = true;
              }
              break;
            case "EndTime":
              if (!reader.IsEmptyElement) {
                reader.Read();
                endTime = reader.Value;
                props.kejdy = Convert.ToDateTime(endTime,
                  System.Globalization.CultureInfo.InvariantCulture);
                props.uhikw = true;
              }
              break;
            // Names not listed, including Position, go to EntityDeserializer with this lkrgf
            // object.
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads the Url text into pdgbt and passes every other name to EntityDeserializer with the same
  /// orvrq object.
  /// </summary>
  internal class UrlEntityDeserializer : loqhh<orvrq> {
    private EntityDeserializer refTypeValue;

    public static UrlEntityDeserializer GetInstance(string qualificationName) {
      UrlEntityDeserializer cachedDeserializer = nddso.peips<UrlEntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new UrlEntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public UrlEntityDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, orvrq props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string value;
          switch (localName) {

            case "Url":
              if (!reader.IsEmptyElement) {
                reader.Read();
                value = reader.Value;
                props.pdgbt = value;
              }
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads the EmailAddress text into bkvfd and passes every other name to EntityDeserializer with
  /// the same iluoa object.
  /// </summary>
  internal class EmailAddressEntityDeserializer : loqhh<iluoa> {
    private EntityDeserializer refTypeValue;

    public static EmailAddressEntityDeserializer GetInstance(string qualificationName) {
      EmailAddressEntityDeserializer cachedDeserializer = nddso.peips<EmailAddressEntityDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new EmailAddressEntityDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public EmailAddressEntityDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = EntityDeserializer.GetInstance(null);
    }

    public override void uyzam(XmlReader reader, iluoa props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string value;
          switch (localName) {

            case "EmailAddress":
              if (!reader.IsEmptyElement) {
                reader.Read();
                value = reader.Value;
                props.bkvfd = value;
              }
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Takes IsExplicit as a boolean and the tag's text content as a string. The text is matched by
  /// node type, not by name.
  /// </summary>
  internal class RetentionTagDeserializer : loqhh<mtnjq> {
    public static RetentionTagDeserializer GetInstance(string qualificationName) {
      RetentionTagDeserializer cachedDeserializer = nddso.peips<RetentionTagDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new RetentionTagDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public RetentionTagDeserializer(string qualificationName) : base(qualificationName) {

    }

    public override void uyzam(XmlReader reader, mtnjq props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          switch (localName) {

            case "IsExplicit":
              // ReadContentAsBoolean parses xs:boolean text, so true, false, 1 and 0 are all
              // accepted. This differs from the Convert.ToBoolean calls used in
              // RightsManagementLicenseDataDeserializer.
              props.vtaso = reader.ReadContentAsBoolean();
              break;
          }
        }

        // This check runs on every node, outside the name switch, so any text node the loop
        // reaches is stored. If several are met, the last one wins.
        if (reader.NodeType == XmlNodeType.Text) {
          props.tzdiw = reader.Value;
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads license data into mtohi. The decryption status and each boolean are paired with a
  /// has-value flag that is set only after conversion succeeds, while the string values are stored
  /// as read.
  /// </summary>
  internal class RightsManagementLicenseDataDeserializer : loqhh<mtohi> {
    public static RightsManagementLicenseDataDeserializer GetInstance(string qualificationName) {
      RightsManagementLicenseDataDeserializer cachedDeserializer = nddso.peips<RightsManagementLicenseDataDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new RightsManagementLicenseDataDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public RightsManagementLicenseDataDeserializer(string qualificationName) : base(qualificationName) {

    }

    public override void uyzam(XmlReader reader, mtohi props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string decryptionStatus;
          switch (localName) {

            case "RightsManagedMessageDecryptionStatus":
              if (!reader.IsEmptyElement) {
                reader.Read();
                decryptionStatus = reader.Value;
                // Convert.ToInt32 parses with the current culture. It throws FormatException on
                // non-numeric text and OverflowException outside the Int32 range, and in either
                // case sylff is left unset.
                props.sivan = Convert.ToInt32(decryptionStatus);
                props.sylff = true;
              }
              break;
            case "RmsTemplateId":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string templateId = reader.Value;
                props.rcqxh = templateId;
              }
              break;
            case "TemplateName":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string templateName = reader.Value;
                props.jgnsp = templateName;
              }
              break;
            case "TemplateDescription":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string templateDescription = reader.Value;
                props.dfkph = templateDescription;
              }
              break;
            case "EditAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string editAllowed = reader.Value;
                // Convert.ToBoolean(string) accepts only true or false, ignoring case and
                // surrounding whitespace. Text such as 1 throws FormatException before tasxs is
                // set. The remaining Allowed and IsOwner cases work the same way, each with its
                // own flag.
                props.guzfb = Convert.ToBoolean(editAllowed);
                props.tasxs = true;
              }
              break;
            case "ReplyAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string replyAllowed = reader.Value;
                props.qroan = Convert.ToBoolean(replyAllowed);
                props.hjwwe = true;
              }
              break;
            case "ReplyAllAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string replyAllAllowed = reader.Value;
                props.quhme = Convert.ToBoolean(replyAllAllowed);
                props.pzwhn = true;
              }
              break;
            case "ForwardAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string forwardAllowed = reader.Value;
                props.duxrh = Convert.ToBoolean(forwardAllowed);
                props.pwitn = true;
              }
              break;
            case "ModifyRecipientsAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string modifyRecipientsAllowed = reader.Value;
                props.gcjdm = Convert.ToBoolean(modifyRecipientsAllowed);
                props.mnimy = true;
              }
              break;
            case "ExtractAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string extractAllowed = reader.Value;
                props.injvk = Convert.ToBoolean(extractAllowed);
                props.pzyhe = true;
              }
              break;
            case "PrintAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string printAllowed = reader.Value;
                props.oxvix = Convert.ToBoolean(printAllowed);
                props.ajwmv = true;
              }
              break;
            case "ExportAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string exportAllowed = reader.Value;
                props.dbfvh = Convert.ToBoolean(exportAllowed);
                props.shrth = true;
              }
              break;
            case "ProgrammaticAccessAllowed":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string programmaticAccessAllowed = reader.Value;
                props.ocvzo = Convert.ToBoolean(programmaticAccessAllowed);
                props.snfop = true;
              }
              break;
            case "IsOwner":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string isOwner = reader.Value;
                props.mzryg = Convert.ToBoolean(isOwner);
                props.ondvq = true;
              }
              break;
            case "ContentOwner":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string contentOwner = reader.Value;
                props.jagnj = contentOwner;
              }
              break;
            case "ContentExpiryDate":
              if (!reader.IsEmptyElement) {
                reader.Read();
                string contentExpiryDate = reader.Value;
                // The expiry value is kept as the raw string and is not parsed, unlike StartTime
                // and EndTime in MeetingSuggestionDeserializer.
                props.qsiom = contentExpiryDate;
              }
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads a distribution list into mcuha. Names it does not list go to the deserializer returned
  /// by uzjzb.vqxdz(null), not to EntityDeserializer.
  /// </summary>
  internal class DistributionListDeserializer : loqhh<mcuha> {
    private uzjzb refTypeValue;
    private MemberDeserializer refPropertyValueDeserializer;

    public static DistributionListDeserializer GetInstance(string qualificationName) {
      DistributionListDeserializer cachedDeserializer = nddso.peips<DistributionListDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new DistributionListDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public DistributionListDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = uzjzb.vqxdz(null);
    }

    public override void uyzam(XmlReader reader, mcuha props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string displayName, fileAs, contactSource;
          XmlReader membersReader;
          List<zyyiy> members;
          switch (localName) {

            case "DisplayName":
              if (!reader.IsEmptyElement) {
                reader.Read();
                displayName = reader.Value;
                props.xdqag = displayName;
              }
              break;
            case "FileAs":
              if (!reader.IsEmptyElement) {
                reader.Read();
                fileAs = reader.Value;
                props.jnifu = fileAs;
              }
              break;
            case "ContactSource":
              if (!reader.IsEmptyElement) {
                reader.Read();
                contactSource = reader.Value;
                // The ContactSource text is converted by otcwh.urguz, and prgvp records that the
                // value was present.
                props.xtpoh = otcwh.urguz(contactSource);
                props.prgvp = true;
              }
              break;
            case "Members":
              // Each Member subtree goes to MemberDeserializer. sfddy is then replaced with the
              // collected array, which is empty when no Member element was found.
              membersReader = reader.ReadSubtree();
              members = new List<zyyiy>();
              while (stmtu(membersReader)) {

                if (reader.NodeType == XmlNodeType.Element) {
                  string localName1 = membersReader.LocalName;
                  switch (localName1) {

                    case "Member":
                      refPropertyValueDeserializer = MemberDeserializer.GetInstance("Member");
                      members.Add(refPropertyValueDeserializer.vccpr(membersReader.ReadSubtree()));
                      uugem(reader, "Member");
                      break;
                  }
                }

                uzcoh(membersReader);
              }

              props.sfddy = members.ToArray();
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Fills a zyyiy from Mailbox, Status and Key. Other names are ignored because there is no
  /// default branch.
  /// </summary>
  internal class MemberDeserializer : loqhh<zyyiy> {
    private pqdec refPropertyValueDeserializer;

    public static MemberDeserializer GetInstance(string qualificationName) {
      MemberDeserializer cachedDeserializer = nddso.peips<MemberDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new MemberDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public MemberDeserializer(string qualificationName) : base(qualificationName) {

    }

    public override void uyzam(XmlReader reader, zyyiy props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          string status;
          switch (localName) {

            case "Mailbox":
              // Mailbox is read as a nested subtree by the pqdec instance cached under Mailbox.
              // uugem then receives the outer reader and the same name, as in the list loops.
              refPropertyValueDeserializer = pqdec.rqahu("Mailbox");
              props.wtzbs = refPropertyValueDeserializer.vccpr(reader.ReadSubtree());
              uugem(reader, "Mailbox");
              break;
            case "Status":
              if (!reader.IsEmptyElement) {
                reader.Read();
                status = reader.Value;
                // The Status text goes through khduu.ejfpm, and caecw marks that a status was
                // read.
                props.lcoju = khduu.ejfpm(status);
                props.caecw = true;
              }
              break;
            case "Key":
              // ReadContentAsString reads the current node's content as text. When Key is an
              // attribute, that content is the attribute's value.
              props.twfrs = reader.ReadContentAsString();
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }

  /// <summary>
  /// Reads one nested NonIndexableItemDetailsResult subtree into rvwer and passes every other name
  /// to the deserializer from edwcc.xcolc(null), with the same dhrhs object.
  /// </summary>
  internal class NonIndexableItemDetailsResponseDeserializer : loqhh<dhrhs> {
    private edwcc refTypeValue;
    private lbxdl refPropertyValueDeserializer;

    public static NonIndexableItemDetailsResponseDeserializer GetInstance(string qualificationName) {
      NonIndexableItemDetailsResponseDeserializer cachedDeserializer = nddso.peips<NonIndexableItemDetailsResponseDeserializer>(qualificationName);
      if (cachedDeserializer == null) {
        cachedDeserializer = new NonIndexableItemDetailsResponseDeserializer(qualificationName);
        nddso.qovip(cachedDeserializer);
      }
      return cachedDeserializer;
    }

    public NonIndexableItemDetailsResponseDeserializer(string qualificationName) : base(qualificationName) {
      refTypeValue = edwcc.xcolc(null);
    }

    public override void uyzam(XmlReader reader, dhrhs props) {

      if (qqgqu(reader)) {
        uzcoh(reader);
      }

      do {

        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
          string localName = reader.LocalName;
          switch (localName) {

            case "NonIndexableItemDetailsResult":
              refPropertyValueDeserializer = lbxdl.nbbuf("NonIndexableItemDetailsResult");
              // The result element is read from its own subtree, so the nested deserializer cannot
              // read past its end. uugem then receives the outer reader and the element name.
              props.rvwer = refPropertyValueDeserializer.vccpr(reader.ReadSubtree());
              uugem(reader, "NonIndexableItemDetailsResult");
              break;
            default:
              refTypeValue.uyzam(reader, props);
              break;
          }
        }

        if (ibdvv) {
          uzcoh(reader);
        }

      } while (ovvrv(reader));
    }
  }
}
