/*
 * Reads an eyscn item attachment from XML by choosing a sub-reader from the element name. Each of
 * the ten item kinds gets its own reader, which parses the element's subtree with weocm and stores
 * the result in the single gbaxk field. fwmup is then called with the same name before the loop
 * moves on. Any other name goes to the shared vbmid reader for the common attachment fields.
 */
using System;
using System.Xml;

namespace kdbmv
{
  internal class ownzf : wmkpm<eyscn>
  {
    private vbmid attachmentReader;
    /// <summary>
    /// The item-kind reader fields are assigned only inside acrsd, each just before its one use.
    /// </summary>
    private fzvmw meetingRequestReader;
    private tgcgs taskReader;
    private uctcd meetingResponseReader;
    private xivpf meetingMessageReader;
    private pddrg itemReader;
    private gtmyj postItemReader;
    private sibqm messageReader;
    private rtmfr contactReader;
    private zrixu calendarItemReader;
    private qtidj meetingCancellationReader;

    public static ownzf vrqto(string elementName)
    {
      ownzf instance = kyvmi.pzgoh<ownzf>(elementName);
      if (instance == null)
      {
        instance = new ownzf(elementName);
        kyvmi.dzxae(instance);
      }
      return instance;
    }

    /// <summary>
    /// Only the shared attachment reader is set up here; each item-kind reader is fetched when its
    /// element is met.
    /// </summary>
    public ownzf(string elementName) : base(elementName)
    {
      attachmentReader = vbmid.hnkcu((string)null);
    }

    public override void acrsd(XmlReader reader, eyscn attachment)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }

      do
      {
        if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
        {
          string name = reader.LocalName;
          // Every case writes to gbaxk, so if several item elements appear, only the last one
          // parsed is kept.
          switch (name)
          {
            case "MeetingRequest":
              meetingRequestReader = fzvmw.ahhzh("MeetingRequest");
              // The standard ReadSubtree returns a reader limited to this element and its
              // descendants; the outer reader must not be moved while that reader is in use.
              attachment.gbaxk = meetingRequestReader.weocm(reader.ReadSubtree());
              fwmup(reader, "MeetingRequest");
              break;

            case "Task":
              taskReader = tgcgs.ygzrz("Task");
              attachment.gbaxk = taskReader.weocm(reader.ReadSubtree());
              fwmup(reader, "Task");
              break;

            case "MeetingResponse":
              meetingResponseReader = uctcd.kjevu("MeetingResponse");
              attachment.gbaxk = meetingResponseReader.weocm(reader.ReadSubtree());
              fwmup(reader, "MeetingResponse");
              break;

            case "MeetingMessage":
              meetingMessageReader = xivpf.ghunt("MeetingMessage");
              attachment.gbaxk = meetingMessageReader.weocm(reader.ReadSubtree());
              fwmup(reader, "MeetingMessage");
              break;

            case "Item":
              itemReader = pddrg.givjp("Item");
              attachment.gbaxk = itemReader.weocm(reader.ReadSubtree());
              fwmup(reader, "Item");
              break;

            case "PostItem":
              postItemReader = gtmyj.cmqqt("PostItem");
              attachment.gbaxk = postItemReader.weocm(reader.ReadSubtree());
              fwmup(reader, "PostItem");
              break;

            case "Message":
              messageReader = sibqm.vhbna("Message");
              attachment.gbaxk = messageReader.weocm(reader.ReadSubtree());
              fwmup(reader, "Message");
              break;

            case "Contact":
              contactReader = rtmfr.dqtrc("Contact");
              attachment.gbaxk = contactReader.weocm(reader.ReadSubtree());
              fwmup(reader, "Contact");
              break;

            case "CalendarItem":
              calendarItemReader = zrixu.piosj("CalendarItem");
              attachment.gbaxk = calendarItemReader.weocm(reader.ReadSubtree());
              fwmup(reader, "CalendarItem");
              break;

            case "MeetingCancellation":
              meetingCancellationReader = qtidj.mntqn("MeetingCancellation");
              attachment.gbaxk = meetingCancellationReader.weocm(reader.ReadSubtree());
              fwmup(reader, "MeetingCancellation");
              break;

            // vbmid's switch has no default, so names that neither class lists are not stored.
            default:
              attachmentReader.acrsd(reader, attachment);
              break;
          }
        }

        if (yqwke)
        {
          yvdwq(reader);
        }
      }
      while (mnarx(reader));
    }
  }
}
