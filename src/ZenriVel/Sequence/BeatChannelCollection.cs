/*
 * Keeps the beat channels of a sequence as rows in Channels, with each channel's IntensityIndex
 * equal to its position in that list. Create only builds a channel bound to this collection; Add
 * appends it and gives it its index, and Remove renumbers the rest. ReadChannel and WriteChannel
 * turn a channel into a <channel> XML element with effect children and back.
 */
using System.Xml;
using SkiaSharp;

namespace ZenriVel.Sequence;

// The beat (timing) channels of a musical sequence: plain channel rows with no prop.
public class BeatChannelCollection : SequenceItemChannels
{
    public BeatChannelCollection(SequenceClass sequence)
        : base(sequence, "Beat Channels", "beats")
    {
        Source = CollectionSource.Beat;
    }

    public override int ChannelCount => Channels.Count;

    // How many beat rows the meta tree shows before it scrolls.
    public int MaxDisplayedRows { get; set; } = 4;

    public SeqEventCollectionChannel Create(string name, SKColor color)
    {
        var ch = new SeqEventCollectionChannel(name, color) { Sequence = Sequence, SeqItem = this };
        return ch;
    }

    public void Add(SeqEventCollectionChannel channel)
    {
        channel.Sequence = Sequence;
        channel.SeqItem = this;
        // The index is the list position before the append, so the third channel added gets 2.
        channel.IntensityIndex = Channels.Count;
        Channels.Add(channel);
    }

    public bool Remove(SeqEventCollectionChannel channel)
    {
        if (!Channels.Remove(channel)) return false;
        // Every remaining channel is renumbered so the indexes stay contiguous: removing index 1
        // of three moves the old index 2 to 1.
        for (int i = 0; i < Channels.Count; i++) Channels[i].IntensityIndex = i;
        return true;
    }

    // Reads a <channel name="" color="" id=""> element with its <effect> children (reader on the element).
    public SeqEventCollectionChannel ReadChannel(XmlReader reader)
    {
        reader.MoveToContent();
        string name = reader.GetAttribute("name") ?? string.Empty;
        var color = SKColors.White;
        var colorText = reader.GetAttribute("color");
        // A missing attribute keeps white. Text that is not an SKColor string but is an integer is
        // read as an S4 colour value.
        if (colorText != null && !SKColor.TryParse(colorText, out color) && int.TryParse(colorText, out int s4))
        {
            color = ZenriVel.DotNetShared.ColorUtils.FromS4Color(s4);
        }

        var ch = Create(name, color);
        var id = reader.GetAttribute("id");
        if (!string.IsNullOrEmpty(id)) ch.Id = id!;
        // ReadSubtree limits reading to this element and its children; once it is disposed, the
        // outer reader sits on the element's end tag.
        using (var sub = reader.ReadSubtree())
        {
            // The channel is detached from the sequence while its events are read and attached
            // again afterwards.
            var undo = ch.Sequence;
            ch.Sequence = null;
            ch.ReadEvents(sub, "type");
            ch.Sequence = undo;
        }

        return ch;
    }

    public void WriteChannel(XmlWriter writer, SeqEventCollectionChannel ch)
    {
        writer.WriteStartElement("channel");
        writer.WriteAttributeString("id", ch.Id);
        // GridDisplayName is written as the name that ReadChannel passes back to Create.
        writer.WriteAttributeString("name", ch.GridDisplayName);
        // The SKColor text form (#aarrggbb) is what ReadChannel's first TryParse accepts.
        writer.WriteAttributeString("color", ch.ChannelColor.ToString());
        ch.WriteEvents(writer);
        writer.WriteEndElement();
    }
}
