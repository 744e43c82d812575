/*
 * Fills a dsqol with the items listed under one parent element. Each child is matched by local
 * name to one of eleven type-specific serializers, and their parsed results go into one list of
 * jxitj in document order. The list starts from any items already on the object and is written
 * back to qkrbd as an array once the loop ends. Child names that match no case are skipped.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using System;
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
  internal class yosso : wmkpm<dsqol>
  {
    /// <summary>
    /// These fields only hold the serializer last fetched for each kind. Every case gets a fresh
    /// reference from its factory before use, so none of them has to be set beforehand.
    /// </summary>
    private sibqm messageSerializer;
    private htldj distributionListSerializer;
    private fzvmw meetingRequestSerializer;
    private xivpf meetingMessageSerializer;
    private zrixu calendarItemSerializer;
    private qtidj meetingCancellationSerializer;
    private gtmyj postItemSerializer;
    private tgcgs taskSerializer;
    private rtmfr contactSerializer;
    private pddrg itemSerializer;
    private uctcd meetingResponseSerializer;
    
    /// <summary>
    /// A null result from kyvmi.pzgoh for this element name leads to a new yosso, which is
    /// registered through kyvmi.dzxae.
    /// </summary>
    public static yosso gfdxd(string elementName)
    {
      yosso serializer = kyvmi.pzgoh<yosso>(elementName);
      if (serializer == null)
      {
        serializer = new yosso(elementName);
        kyvmi.dzxae(serializer);
      }
      return serializer;
    }
    
    public yosso(string elementName) : 
            base(elementName)
    {
    }
    
    public override void acrsd(XmlReader reader, dsqol item)
    {
      if (jxunj(reader))
      {
        yvdwq(reader);
      }
      
      // Seeding the list from qkrbd means repeated calls on one dsqol append; for example, an
      // object already holding 2 entries that reads 3 more ends with 5.
      List<jxitj> items;
      if (item.qkrbd == null)
      {
        items = new List<jxitj>();
      }
      else
      {
        items = new List<jxitj>(item.qkrbd);
      }
      
      do
      {
        if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
        {
          switch (reader.LocalName)
          {
            // Every case follows one pattern: fetch that kind's serializer by element name, parse
            // the child's ReadSubtree with weocm, add the result, then call fwmup with the same
            // name. Adding a kind means a case of this shape and a matching field.
            case "Message":
              messageSerializer = sibqm.vhbna("Message");
              items.Add(messageSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "Message");
              break;
            case "DistributionList":
              distributionListSerializer = htldj.xbzdy("DistributionList");
              items.Add(distributionListSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "DistributionList");
              break;
            case "MeetingRequest":
              meetingRequestSerializer = fzvmw.ahhzh("MeetingRequest");
              items.Add(meetingRequestSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "MeetingRequest");
              break;
            case "MeetingMessage":
              meetingMessageSerializer = xivpf.ghunt("MeetingMessage");
              items.Add(meetingMessageSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "MeetingMessage");
              break;
            case "CalendarItem":
              calendarItemSerializer = zrixu.piosj("CalendarItem");
              items.Add(calendarItemSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "CalendarItem");
              break;
            case "MeetingCancellation":
              meetingCancellationSerializer = qtidj.mntqn("MeetingCancellation");
              items.Add(meetingCancellationSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "MeetingCancellation");
              break;
            case "PostItem":
              postItemSerializer = gtmyj.cmqqt("PostItem");
              items.Add(postItemSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "PostItem");
              break;
            case "Task":
              taskSerializer = tgcgs.ygzrz("Task");
              items.Add(taskSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "Task");
              break;
            case "Contact":
              contactSerializer = rtmfr.dqtrc("Contact");
              items.Add(contactSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "Contact");
              break;
            case "Item":
              itemSerializer = pddrg.givjp("Item");
              items.Add(itemSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "Item");
              break;
            case "MeetingResponse":
              meetingResponseSerializer = uctcd.kjevu("MeetingResponse");
              items.Add(meetingResponseSerializer.weocm(reader.ReadSubtree()));
              fwmup(reader, "MeetingResponse");
              break;
          }
        }
        
        if (yqwke)
        {
          yvdwq(reader);
        }
      }
      while (mnarx(reader));
      
      // Assigned after the loop, so qkrbd is non-null after any call, even when no known child
      // element appeared.
      item.qkrbd = items.ToArray();
    }
  }
}
