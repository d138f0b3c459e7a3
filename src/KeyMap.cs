/*
 * Holds one named keyboard map: a list of entries, each binding a key combination (base key plus
 * Ctrl, Alt and Shift bits) to one or more actions. The map can be read and written as XML or read
 * from a legacy text file. Every addition goes through AddEntry, which enforces read-only status,
 * one entry per combination and the reserved Alt-F4, and raises MappingChanged on success.
 * IncludeDefaults and RemoveKey raise the same event. PopulateDefaultMap fills the built-in
 * bindings and has to run while CanChange is still true.
 */
#nullable enable annotations
using ZenriVel.CommonControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ZenriVel.Sequencer;

/// <summary>
/// Class used to store key-bindings in a user-defined keyboard actions map.
/// </summary>
public class KeyMap
{
    #region public API
    /// <summary>
    /// Construct a new named object
    /// </summary>
    public KeyMap(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
            throw new ArgumentNullException(nameof(name));
        Name = name;
        // AsReadOnly wraps the live list rather than copying it, so Mapping reflects every later
        // add and remove while callers can't change the list directly.
        Mapping = mapping.AsReadOnly();
    }
    /// <summary>
    /// Event raised when the keyboard binding changes
    /// </summary>
    public event EventHandler? MappingChanged;

    /// <summary>
    /// Name of the map
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Determines if the key mapping defined here supercedes or supplements the default one
    /// </summary>
    public bool IncludeDefaults
    {
        get => includeDefaults;
        set
        {
            // The event fires only on an actual change, so assigning the current value is silent.
            if (includeDefaults != value)
            {
                includeDefaults = value;
                OnMappingChanged(EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Allow the UI to block changes to a map
    /// </summary>
    public bool CanChange { get; set; } = true;
    /// <summary>
    /// The list of mappings
    /// </summary>
    public ReadOnlyCollection<Entry> Mapping { get; }

    /// <summary>
    /// Reads one keymap element and is meant for a reader positioned at or before it, such as a
    /// subtree reader. A key element becomes an entry as soon as it is seen. Each action element is
    /// appended to the most recent key's entry, so actions must follow their key in document order.
    /// Unknown elements are ignored, as are actions that come before any key or that don't parse,
    /// case-insensitively, as a KeyAction name.
    /// </summary>
    public static KeyMap Load(XmlReader reader)
    {
        reader.MoveToContent();
        var name = reader.GetAttribute("name");
        if (string.IsNullOrEmpty(name))
            throw new XmlException("invalid name");

        // IncludeDefaults is set in the initializer, before anyone can subscribe, so the change
        // event it raises reaches no handler.
        var map = new KeyMap(name)
        {
            IncludeDefaults = reader.GetAttribute("IncludeDefaults") == "1"
        };
        Entry? mapEntry = null;
        var advanced = false;
        // Short-circuit: while advanced is set, Read is not called, because calling it would skip
        // the node that follows an action element, such as the next key.
        while (advanced || reader.Read())
        {
            advanced = false;
            if (reader.IsStartElement())
            {
                switch (reader.Name)
                {
                    case "key":
                        var keyStr = reader.GetAttribute("base");
                        // When the base attribute is missing or not a Keys name, no entry is
                        // created, and continue moves on to the next node.
                        if (string.IsNullOrEmpty(keyStr) || !Enum.TryParse(keyStr, out Keys baseKey))
                            continue;
                        var control = reader.GetAttribute("control");
                        var alt = reader.GetAttribute("alt");
                        var shift = reader.GetAttribute("shift");
                        // Modifiers are stored as separate attributes equal to "1" and ORed onto
                        // the base key. For example, base="End" with control="1" and shift="1"
                        // yields Keys.Control | Keys.Shift | Keys.End.
                        if (control == "1") baseKey |= Keys.Control;
                        if (alt == "1") baseKey |= Keys.Alt;
                        if (shift == "1") baseKey |= Keys.Shift;
                        mapEntry = new Entry(baseKey);
                        // The entry is stored before its actions are read; the list holds the same
                        // instance, so actions added below appear in the map.
                        map.AddEntry(mapEntry);
                        break;
                    case "action":
                        // ReadElementContentAsString moves the reader past the action element, so
                        // the loop examines the following node without another Read.
                        var content = reader.ReadElementContentAsString();
                        advanced = true;
                        if (mapEntry != null &&
                            !string.IsNullOrEmpty(content) &&
                            Enum.TryParse(content, true, out KeyAction action))
                        {
                            mapEntry.KeyActions.Add(action);
                        }
                        break;
                }
            }
        }
        return map;
    }

    /// <summary>
    /// Loads from a legacy key map text file. Returns a description for messages.
    /// </summary>
    public string LoadLegacyFile(string filename)
    {
        // Each non-blank line holds a key description followed by action names, split on FieldSep;
        // lines with fewer than two fields are ignored without a message. Unreadable keys and
        // actions are reported in the returned text with their 1-based line number.
        int lineNumber = 0;
        StringBuilder description = new();
        using var sr = File.OpenText(filename);
        {
            while (!sr.EndOfStream)
            {
                var line = sr.ReadLine();
                lineNumber++;
                if (!string.IsNullOrWhiteSpace(line))
                {
                    var fields = line.Split(FieldSep, StringSplitOptions.None);
                    if (fields is { Length: >= 2 })
                    {
                        var skip = false;
                        var key = Keys.None;
                        // The replacements turn legacy wording into Keys names before splitting on
                        // non-word characters: "Ctrl + PAGE UP key" becomes "Control + PageUp",
                        // which splits into "Control", two empty strings and "PageUp". Removing "
                        // key" must come last, since patterns such as "PAGE UP " need the space
                        // before "key".
                        var splitKey = Regex.Split(fields[0]
                            .Replace("Ctrl", "Control")
                            .Replace(" ARROW ", " ")
                            .Replace("SPACEBAR ", "Space ")
                            .Replace("= and +", "Oemplus")
                            .Replace("PAGE UP ", "PageUp ")
                            .Replace("PAGE DOWN ", "PageDown ")
                            .Replace("INS ", "Insert ")
                            .Replace("DEL ", "Delete ")
                            .Replace("Numpad + ", "Add ")
                            .Replace(" key", string.Empty), "\\W");
                        foreach (var keyName in splitKey)
                        {
                            if (!string.IsNullOrEmpty(keyName))
                            {
                                // Every non-empty piece must parse, ignoring case, as a Keys name,
                                // and the pieces are ORed together; one unknown piece drops the
                                // whole line.
                                if (Enum.TryParse(keyName, true, out Keys oneKey))
                                {
                                    key |= oneKey;
                                    continue;
                                }
                                skip = true;
                                break;
                            }
                        }
                        if (!skip)
                        {
                            var mapEntry = new Entry(key);
                            for (var idx = 1; idx < fields.Length; idx++)
                            {
                                // Spaces become underscores to match KeyAction names, and only
                                // after that can the underscored "Start_Freeform_Play" be renamed
                                // to Playback_Start_Stop.
                                if (Enum.TryParse(
                                    fields[idx]
                                        .Replace(" ", "_")
                                        .Replace("Start_Freeform_Play", "Playback_Start_Stop"),
                                    true, out KeyAction action))
                                {
                                    mapEntry.KeyActions.Add(action);
                                }
                                else
                                {
                                    description.AppendLine($"Skipping action on line {lineNumber}: {fields[idx]}");
                                }
                            }

                            // A key with no recognised action is not added, and AddEntry's own
                            // checks still apply to the entry.
                            if (mapEntry.KeyActions.Count > 0)
                            {
                                AddEntry(mapEntry);
                            }
                        }
                        else
                        {
                            description.AppendLine($"Skipping key definition on line {lineNumber}: {fields[0]}");
                        }
                    }
                }
            }
            return description.ToString();
        }
    }

    /// <summary>
    /// Writes attributes and key children into an element the caller has already opened and will
    /// close, so it must run before any other content of that element. Modifier attributes appear
    /// only when set. Load parses base with Enum.TryParse, so the base text must be a Keys name for
    /// the entry to reload.
    /// </summary>
    public void Save(XmlWriter writer)
    {
        writer.WriteAttributeString("name", Name);
        writer.WriteAttributeString("IncludeDefaults", IncludeDefaults ? "1" : "0");
        foreach (var entry in Mapping)
        {
            writer.WriteStartElement("key");
            writer.WriteAttributeString("base", entry.Key.BaseKeyDescription());
            if (entry.HasCtrl)
                writer.WriteAttributeString("control", "1");
            if (entry.HasAlt)
                writer.WriteAttributeString("alt", "1");
            if (entry.HasShift)
                writer.WriteAttributeString("shift", "1");
            foreach (var action in entry.KeyActions)
            {
                writer.WriteStartElement("action");
                writer.WriteString(action.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Adds clones of the other map's entries without clearing this map. Combinations already
    /// present here are kept, and AddEntry refuses their copies. Cloning keeps the two maps' action
    /// lists separate. A map whose CanChange is false takes no entries, but IncludeDefaults is
    /// still copied.
    /// </summary>
    public void CopyFrom(KeyMap otherMap)
    {
        if (otherMap == null)
            return;

        IncludeDefaults = otherMap.IncludeDefaults;
        foreach (var otherEntry in otherMap.Mapping)
        {
            AddEntry(otherEntry.Clone());
        }
    }

    /// <summary>
    /// Matches the whole combination, modifiers included, so removing Keys.End leaves Control | End
    /// in place.
    /// </summary>
    public void RemoveKey(Keys key)
    {
        if (mapping.RemoveAll(m => m.Key == key) > 0)
            OnMappingChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Returns the first entry, in insertion order, whose action list is exactly this one action,
    /// or Keys.None. In the default map, Expand_End gives Shift | End, which is added before
    /// Control | Shift | End. Clear_Freeform_Range gives Keys.None, since its entry holds two
    /// actions.
    /// </summary>
    public Keys FindOnlyAction(KeyAction keyAction)
    {
        var entry = mapping.Find(m => m.HasOnlyAction(keyAction));
        return entry?.Key ?? Keys.None;
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Returns null on success or a user-facing message on refusal, without throwing. A read-only
    /// map is refused before the duplicate and Alt-F4 checks; only after all three pass is the
    /// entry stored and the event raised.
    /// </summary>
    public string? AddEntry(Entry mapEntry)
    {
        if (!CanChange)
            return "This keyboard map is read-only.";
        // There can be only one binding per key combination
        if (mapping.Any(e => e.Key == mapEntry.Key))
            return $"{mapEntry.KeyDescription} is already mapped.";
        // Alt-F4 shuts down the program and can't be used
        if (mapEntry.Key == (Keys.F4 | Keys.Alt))
            return "Alt-F4 is reserved by Windows as the shortcut to close a program.";

        mapping.Add(mapEntry);
        OnMappingChanged(EventArgs.Empty);
        return null;
    }

    /// <summary>
    /// Must run while CanChange is true, since AddEntry refuses everything on a read-only map.
    /// Several actions get more than one key, such as Move_End on End and Control | End.
    /// </summary>
    internal void PopulateDefaultMap()
    {
        AddDefaultEntry(Keys.Shift | Keys.Down, KeyAction.Expand_Down);
        AddDefaultEntry(Keys.Shift | Keys.End, KeyAction.Expand_End);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.End, KeyAction.Expand_End);
        AddDefaultEntry(Keys.Shift | Keys.Left, KeyAction.Expand_Left);
        AddDefaultEntry(Keys.Shift | Keys.PageDown, KeyAction.Expand_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.PageDown, KeyAction.Expand_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Down, KeyAction.Expand_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Left, KeyAction.Expand_Page_Left);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Right, KeyAction.Expand_Page_Right);
        AddDefaultEntry(Keys.Shift | Keys.PageUp, KeyAction.Expand_Page_Up);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.PageUp, KeyAction.Expand_Page_Up);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Up, KeyAction.Expand_Page_Up);
        AddDefaultEntry(Keys.Shift | Keys.Right, KeyAction.Expand_Right);
        AddDefaultEntry(Keys.Shift | Keys.Home, KeyAction.Expand_Start);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Home, KeyAction.Expand_Start);
        AddDefaultEntry(Keys.Shift | Keys.Up, KeyAction.Expand_Up);
        AddDefaultEntry(Keys.Down, KeyAction.Move_Down);
        AddDefaultEntry(Keys.End, KeyAction.Move_End);
        AddDefaultEntry(Keys.Control | Keys.End, KeyAction.Move_End);
        AddDefaultEntry(Keys.Left, KeyAction.Move_Left);
        AddDefaultEntry(Keys.PageDown, KeyAction.Move_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.PageDown, KeyAction.Move_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.Down, KeyAction.Move_Page_Down);
        AddDefaultEntry(Keys.Control | Keys.Left, KeyAction.Move_Page_Left);
        AddDefaultEntry(Keys.Control | Keys.Right, KeyAction.Move_Page_Right);
        AddDefaultEntry(Keys.PageUp, KeyAction.Move_Page_Up);
        AddDefaultEntry(Keys.Control | Keys.PageUp, KeyAction.Move_Page_Up);
        AddDefaultEntry(Keys.Control | Keys.Up, KeyAction.Move_Page_Up);
        AddDefaultEntry(Keys.Right, KeyAction.Move_Right);
        AddDefaultEntry(Keys.Home, KeyAction.Move_Start);
        AddDefaultEntry(Keys.Control | Keys.Home, KeyAction.Move_Start);
        AddDefaultEntry(Keys.Up, KeyAction.Move_Up);
        AddDefaultEntry(Keys.Space, KeyAction.Playback_Start_Stop);
        // AddDefaultEntry returns the stored entry, so this binding ends up holding
        // Clear_Freeform_Range followed by Playback_Start_Stop.
        AddDefaultEntry(Keys.Shift | Keys.Space, KeyAction.Clear_Freeform_Range).KeyActions.Add(KeyAction.Playback_Start_Stop);
        AddDefaultEntry(Keys.Control | Keys.X, KeyAction.Cut);
        AddDefaultEntry(Keys.Control | Keys.C, KeyAction.Copy);
        AddDefaultEntry(Keys.Control | Keys.V, KeyAction.Paste);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.V, KeyAction.Paste_Special);
        AddDefaultEntry(Keys.Control | Keys.Insert, KeyAction.Copy_Timing);
        AddDefaultEntry(Keys.Shift | Keys.Insert, KeyAction.Paste_Timing);
        AddDefaultEntry(Keys.Add, KeyAction.Repeat);
        AddDefaultEntry(Keys.Shift | Keys.Oemplus, KeyAction.Repeat);
        AddDefaultEntry(Keys.Control | Keys.Z, KeyAction.Undo);
        AddDefaultEntry(Keys.Control | Keys.Y, KeyAction.Redo);
        AddDefaultEntry(Keys.R, KeyAction.Expand_Row);
        AddDefaultEntry(Keys.C, KeyAction.Expand_Column);
        AddDefaultEntry(Keys.E, KeyAction.Expand_Effect);
        AddDefaultEntry(Keys.Enter, KeyAction.Apply_Current_Tool);
        AddDefaultEntry(Keys.H, KeyAction.Apply_Chase);
        AddDefaultEntry(Keys.Shift | Keys.H, KeyAction.Apply_Chase_Custom);
        AddDefaultEntry(Keys.A, KeyAction.Apply_Maximum);
        AddDefaultEntry(Keys.I, KeyAction.Apply_Minimum);
        AddDefaultEntry(Keys.D, KeyAction.Apply_Fade_Down);
        AddDefaultEntry(Keys.U, KeyAction.Apply_Fade_Up);
        AddDefaultEntry(Keys.F, KeyAction.Apply_Fill);
        AddDefaultEntry(Keys.Delete, KeyAction.Apply_Off);
        AddDefaultEntry(Keys.N, KeyAction.Apply_On);
        AddDefaultEntry(Keys.S, KeyAction.Apply_Shimmer);
        AddDefaultEntry(Keys.G, KeyAction.Apply_Toggle);
        AddDefaultEntry(Keys.T, KeyAction.Apply_Twinkle);
        AddDefaultEntry(Keys.Shift | Keys.S, KeyAction.Apply_Superstar);
        AddDefaultEntry(Keys.L, KeyAction.Select_Select);
        AddDefaultEntry(Keys.Shift | Keys.L, KeyAction.Select_Select);
        AddDefaultEntry(Keys.O, KeyAction.Select_Color_Fade);
        AddDefaultEntry(Keys.Shift | Keys.O, KeyAction.Select_Color_Fade);
        AddDefaultEntry(Keys.Shift | Keys.G, KeyAction.Select_Toggle);
        AddDefaultEntry(Keys.Shift | Keys.F, KeyAction.Select_Fill);
        AddDefaultEntry(Keys.Shift | Keys.A, KeyAction.Prompt_Effect_Maximum);
        AddDefaultEntry(Keys.Shift | Keys.I, KeyAction.Prompt_Effect_Minimum);
        AddDefaultEntry(Keys.Shift | Keys.D, KeyAction.Prompt_Effect_FadeDown);
        AddDefaultEntry(Keys.Shift | Keys.U, KeyAction.Prompt_Effect_FadeUp);
        AddDefaultEntry(Keys.Shift | Keys.M, KeyAction.Prompt_Effect_Modify);
        AddDefaultEntry(Keys.M, KeyAction.Modify_Effect);
        AddDefaultEntry(Keys.Control | Keys.A, KeyAction.Modify_Maximum);
        AddDefaultEntry(Keys.Control | Keys.I, KeyAction.Modify_Minimum);
        AddDefaultEntry(Keys.Control | Keys.D, KeyAction.Modify_FadeDown);
        AddDefaultEntry(Keys.Control | Keys.U, KeyAction.Modify_FadeUp);
        AddDefaultEntry(Keys.Control | Keys.Add, KeyAction.Zoom_Time_In);
        AddDefaultEntry(Keys.Control | Keys.Oemplus, KeyAction.Zoom_Time_In);
        AddDefaultEntry(Keys.Control | Keys.Subtract, KeyAction.Zoom_Time_Out);
        AddDefaultEntry(Keys.Control | Keys.OemMinus, KeyAction.Zoom_Time_Out);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.Add, KeyAction.Zoom_Time_In_Fully);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.Oemplus, KeyAction.Zoom_Time_In_Fully);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.Subtract, KeyAction.Zoom_Time_Out_Fully);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.OemMinus, KeyAction.Zoom_Time_Out_Fully);
        AddDefaultEntry(Keys.Alt | Keys.Down, KeyAction.Zoom_Rows_In);
        AddDefaultEntry(Keys.Alt | Keys.PageDown, KeyAction.Zoom_Rows_In_Fully);
        AddDefaultEntry(Keys.Alt | Keys.Up, KeyAction.Zoom_Rows_Out);
        AddDefaultEntry(Keys.Alt | Keys.PageUp, KeyAction.Zoom_Rows_Out_Fully);
        AddDefaultEntry(Keys.MediaPlayPause, KeyAction.Playback_Start_Pause);
        AddDefaultEntry(Keys.MediaStop, KeyAction.Playback_Stop);
        AddDefaultEntry(Keys.Control | Keys.R, KeyAction.Toggle_View_Fades_As_Ramps);
        AddDefaultEntry(Keys.Control | Keys.E, KeyAction.Toggle_Drag_Edges);
        AddDefaultEntry(Keys.P, KeyAction.Tooltip);
        AddDefaultEntry(Keys.Control | Keys.N, KeyAction.File_New_Musical);
        AddDefaultEntry(Keys.Alt | Keys.N, KeyAction.File_New_Animation);
        AddDefaultEntry(Keys.Control | Keys.O, KeyAction.File_Open);
        AddDefaultEntry(Keys.Control | Keys.S, KeyAction.File_Save);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.S, KeyAction.File_Save_As);
        AddDefaultEntry(Keys.Control | Keys.Alt | Keys.S, KeyAction.File_Save_Copy);
        AddDefaultEntry(Keys.Control | Keys.W, KeyAction.File_Close);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.W, KeyAction.File_Close_All);
        AddDefaultEntry(Keys.Control | Keys.Tab, KeyAction.Next_Sequence_Tab);
        AddDefaultEntry(Keys.Control | Keys.Shift | Keys.Tab, KeyAction.Previous_Sequence_Tab);
    }
    #endregion

    #region private members
    private static readonly string[] FieldSep = new string[] { "\\\\\\" };
    private bool includeDefaults;
    private readonly List<Entry> mapping = new();

    /// <summary>
    /// Returns the same instance passed to AddEntry, so a caller can append further actions that
    /// show up in the map.
    /// </summary>
    private Entry AddDefaultEntry(Keys key, KeyAction keyAction)
    {
        var newEntry = new Entry(key, keyAction);
        AddEntry(newEntry);
        return newEntry;
    }

    private void OnMappingChanged(EventArgs e)
    {
        MappingChanged?.Invoke(this, e);
    }

    /// <summary>
    /// One binding: Key holds the base key code ORed with modifier flags and cannot change after
    /// construction, so rebinding means removing the entry and adding a new one.
    /// </summary>
    public class Entry
    {
        public Entry(Keys key)
        {
            Key = key;
            KeyActions = new List<KeyAction>();
        }

        /// <summary>
        /// Public constructor for default keyboard mapping
        /// </summary>
        public Entry(Keys key, KeyAction keyAction)
        {
            Key = key;
            KeyActions = new List<KeyAction> { keyAction };
        }

        public Keys Key { get; }

        public List<KeyAction> KeyActions { get; }
        public bool HasCtrl => Key.HasFlag(Keys.Control);
        public bool HasAlt => Key.HasFlag(Keys.Alt);
        public bool HasShift => Key.HasFlag(Keys.Shift);
        public string CtrlString => HasCtrl ? "Ctrl" : string.Empty;
        public string AltString => HasAlt ? Keys.Alt.ToString() : string.Empty;
        public string ShiftString => HasShift ? Keys.Shift.ToString() : string.Empty;
        /// <summary>
        /// Keys.KeyCode masks off the modifier bits; Control | Shift | End gives End.
        /// </summary>
        public Keys BaseKey => Key & Keys.KeyCode;
        /// <summary>
        /// The base key code is padded to five digits, followed by one digit each for Shift, Alt
        /// and Ctrl, so entries order by base key, then modifiers. Control | Shift | A, with A
        /// being 65, gives "00065101".
        /// </summary>
        public string SortString => $"{(int)BaseKey:00000}{(HasShift ? '1' : '0')}{(HasAlt ? '1' : '0')}{(HasCtrl ? '1' : '0')}";
        public string KeyDescription
        {
            get
            {
                List<string> modifiers = new();
                if (HasCtrl)
                    modifiers.Add(CtrlString);
                if (HasAlt)
                    modifiers.Add(AltString);
                if (HasShift)
                    modifiers.Add(ShiftString);
                // Modifiers appear in Ctrl, Alt, Shift order, hyphen-joined in parentheses;
                // Control | Shift | End gives "(Ctrl-Shift) " followed by the base key text and "
                // key".
                var prefix = (modifiers.Count == 0) ? string.Empty : '(' + string.Join('-', modifiers) + ") ";
                return prefix + Key.BaseKeyDescription() + " key";
            }
        }

        public bool HasOnlyAction(KeyAction keyAction)
        {
            // True only for a single-action entry; empty or multi-action lists never match.
            return KeyActions.Count == 1 && KeyActions[0] == keyAction;
        }

        /// <summary>
        /// Copies the actions into a new list so the clone can change without touching the
        /// original.
        /// </summary>
        public Entry Clone()
        {
            var newEntry = new Entry(Key);
            newEntry.KeyActions.AddRange(KeyActions);
            return newEntry;
        }
    }
    #endregion
}
