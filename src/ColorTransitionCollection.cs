/*
 * Keeps two most-recently-used lists, one of colors and one of start/end color pairs, and stores
 * them as XML in a fixed file under the user settings directory. AddColor and AddTransition either
 * move a matching entry to the front or insert a new one there, then set UnsavedChanges and raise
 * ColorAdded or TransitionAdded. The delete methods remove entries and set the flag but raise no
 * events. Load appends the entries it reads from the file and clears the flag, and Save writes
 * both lists and clears it only on success. Callers see the lists only through read-only views,
 * which track every change.
 */
namespace ZenriVel.Sequencer
{
    using ZenriVel.DotNetShared;
    using ZenriVel.DotNetShared.OS.Interfaces;
    using Microsoft.Extensions.Logging;
    using SkiaSharp;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Xml;

    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class ColorTransitionCollection
    {
        private readonly ILogger m_logger;

        /// <summary>
        /// Most recently used colors come first, so index 0 is the newest.
        /// </summary>
        private readonly List<SKColor> m_colors;

        /// <summary>
        /// Uses the same newest-first ordering as m_colors, but holds transition pairs.
        /// </summary>
        private readonly List<ColorTransition> m_transitions;

        /// <summary>
        /// Backing delegate for ColorAdded; the event accessors replace it atomically.
        /// </summary>
        private EventHandler m_colorAdded;

        private EventHandler m_transitionAdded;

        /// <summary>
        /// Created once over m_colors. It is a view, not a copy, so ColorList shows later adds and
        /// deletes without being rebuilt.
        /// </summary>
        private readonly ReadOnlyCollection<SKColor> m_colorsReadOnly;

        /// <summary>
        /// Save writes this number into the file. It starts at 1 and is separate from FileVersion,
        /// which only records what Load read.
        /// </summary>
        private int m_currentVersion;

        private readonly string m_fileName;

        private int m_fileVersion;

        private readonly ReadOnlyCollection<ColorTransition> m_transitionsReadOnly;

        /// <summary>
        /// Every add or delete that changes a list sets this flag. Load and a successful Save clear
        /// it.
        /// </summary>
        private bool m_unsavedChanges;

        public ColorTransitionCollection()
        {
            this.m_colors = new List<SKColor>();
            this.m_transitions = new List<ColorTransition>();
            this.m_currentVersion = 1;
            this.m_logger = Global.LogFactory.CreateLogger<ColorTransitionCollection>();
            this.m_colorsReadOnly = this.m_colors.AsReadOnly();
            this.m_transitionsReadOnly = this.m_transitions.AsReadOnly();
            // Throws if the settings directory is unknown, so every constructed instance has a
            // non-empty file name.
            var seqDir = (Global.LORPath.GetDirectory(PathIds.UserSettings) ?? throw new InvalidOperationException("User settings directory not set"));
            this.m_fileName = Path.Combine(seqDir, "ColorTransitions.xml");
        }

        public event EventHandler ColorAdded
        {
            // Subscribes without a lock. The handler is combined with the last delegate seen, and
            // the result is stored only if the field still holds that delegate. If another thread
            // changed it in the meantime, CompareExchange returns the newer value and the loop
            // retries with it.
            add
            {
                var colorAdded = m_colorAdded;
                EventHandler currentValue;

                do
                {
                    currentValue = colorAdded;
                    var combinedValue = (EventHandler)Delegate.Combine(currentValue, value);
                    colorAdded = Interlocked.CompareExchange(ref m_colorAdded, combinedValue, currentValue);
                }
                while (colorAdded != currentValue);
            }

            // Uses the same compare-and-swap loop as add, but with Delegate.Remove. Removing a
            // handler that is not subscribed leaves the delegate unchanged.
            remove
            {
                var colorAdded = m_colorAdded;
                EventHandler currentValue;

                do
                {
                    currentValue = colorAdded;
                    var combinedValue = (EventHandler)Delegate.Remove(currentValue, value);
                    colorAdded = Interlocked.CompareExchange(ref m_colorAdded, combinedValue, currentValue);
                }
                while (colorAdded != currentValue);
            }
        }

        /// <summary>
        /// Uses the same lock-free accessor pattern as ColorAdded, applied to m_transitionAdded.
        /// </summary>
        public event EventHandler TransitionAdded
        {
            add
            {
                var transitionAdded = m_transitionAdded;
                EventHandler currentValue;

                do
                {
                    currentValue = transitionAdded;
                    var combinedValue = (EventHandler)Delegate.Combine(currentValue, value);
                    transitionAdded = Interlocked.CompareExchange(ref m_transitionAdded, combinedValue, currentValue);
                }
                while (transitionAdded != currentValue);
            }

            remove
            {
                var transitionAdded = m_transitionAdded;
                EventHandler currentValue;

                do
                {
                    currentValue = transitionAdded;
                    var combinedValue = (EventHandler)Delegate.Remove(currentValue, value);
                    transitionAdded = Interlocked.CompareExchange(ref m_transitionAdded, combinedValue, currentValue);
                }
                while (transitionAdded != currentValue);
            }
        }

        public ReadOnlyCollection<SKColor> ColorList
        {
            get
            {
                return this.m_colorsReadOnly;
            }
        }

        /// <summary>
        /// Set by callers; Save writes this value into the file's Version attribute.
        /// </summary>
        public int CurrentVersion
        {
            get
            {
                return this.m_currentVersion;
            }

            set
            {
                this.m_currentVersion = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.m_fileName;
            }
        }

        /// <summary>
        /// Load fills this from the file's Version attribute. It is 0 until such a file is loaded,
        /// and also 0 when the attribute is missing.
        /// </summary>
        public int FileVersion
        {
            get
            {
                return this.m_fileVersion;
            }

            private set
            {
                this.m_fileVersion = value;
            }
        }

        public ReadOnlyCollection<ColorTransition> TransitionList
        {
            get
            {
                return this.m_transitionsReadOnly;
            }
        }

        public bool UnsavedChanges
        {
            get
            {
                return this.m_unsavedChanges;
            }

            set
            {
                this.m_unsavedChanges = value;
            }
        }

        public void AddColor(SKColor value)
        {
            // Finds the first stored color that RgbMatch accepts as matching value, or -1 when
            // none does.
            int index = this.m_colors.FindIndex(c => c.RgbMatch(value));
            // Example: with [A, B, C] and a value matching C, index is 2, so C is removed and
            // value is inserted first, giving [value, A, B]. With no match (index -1), nothing is
            // removed and the list grows by one.
            if (index > 0)
            {
                // remove the old version of the color
                this.m_colors.RemoveAt(index);
            }

            // Index 0 means the color is already the newest. The stored entry is kept rather than
            // replaced by value, no event fires and UnsavedChanges is left as it was.
            if (index != 0)
            {
                // only add if not already the first color.
                this.m_colors.Insert(0, value);
                this.UnsavedChanges = true;
                this.OnColorAdded(EventArgs.Empty);
            }
        }

        public void AddTransition(SKColor startColor, SKColor endColor)
        {
            ColorTransition trans = new ColorTransition(startColor, endColor);
            // List.IndexOf uses ColorTransition.Equals, so a pair whose start and end both
            // RgbMatch an existing pair counts as the same transition.
            int index = this.m_transitions.IndexOf(trans);
            // Moves an existing pair to the front the same way AddColor does. Index 0 leaves the
            // list, the flag and the event untouched.
            if (index > 0)
            {
                // remove the old version of the transition
                this.m_transitions.RemoveAt(index);
            }

            if (index != 0)
            {
                // only add if not already the first transition.
                this.m_transitions.Insert(0, trans);
                this.UnsavedChanges = true;
                this.OnTransitionAdded(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored silently, and UnsavedChanges is not set.
        /// </summary>
        public void DeleteColor(int index)
        {
            if (index >= 0 && index < this.m_colors.Count)
            {
                this.m_colors.RemoveAt(index);
                this.UnsavedChanges = true;
            }
        }

        public void DeleteColor(SKColor color)
        {
            // Only the first color that RgbMatch accepts is removed. If nothing matches, the call
            // does nothing.
            int index = this.m_colors.FindIndex(c => c.RgbMatch(color));
            if (index >= 0)
            {
                this.m_colors.RemoveAt(index);
                this.UnsavedChanges = true;
            }
        }

        public void DeleteTransition(int index)
        {
            if (index >= 0 && index < this.m_transitions.Count)
            {
                this.m_transitions.RemoveAt(index);
                this.UnsavedChanges = true;
            }
        }

        public void DeleteTransition(SKColor startColor, SKColor endColor)
        {
            // Builds a temporary pair only to find the stored one through ColorTransition.Equals.
            // Only the first match is removed.
            ColorTransition trans = new ColorTransition(startColor, endColor);
            int index = this.m_transitions.IndexOf(trans);
            if (index >= 0)
            {
                // remove the old version of the transition
                this.m_transitions.RemoveAt(index);
                this.UnsavedChanges = true;
            }
        }

        public void Load()
        {
            // A missing file is not an error: the lists stay as they are and UnsavedChanges keeps
            // its value.
            if (string.IsNullOrEmpty(this.m_fileName) || !File.Exists(this.m_fileName))
            {
                return;
            }

            using XmlReader reader = XmlReader.Create(this.m_fileName);
            // Reads the document as a flat stream of start elements, so the known names are
            // recognised at any depth and all other elements are skipped.
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "file":
                            // Convert.ToInt32 returns 0 for a missing attribute and throws on a
                            // non-numeric one. Load does not catch that exception.
                            this.FileVersion = Convert.ToInt32(reader.GetAttribute("Version"));
                            break;
                        case "Color":
                            string? hexColor = reader.GetAttribute("HexColor");
                            // Entries are appended after whatever the list already holds. PadLeft
                            // adds leading zeros to shorter strings, so FF0000 becomes 00FF0000
                            // and the added digits form the alpha byte. Missing or unparsable
                            // values are skipped without error.
                            if (hexColor != null && SKColor.TryParse(hexColor.PadLeft(8, '0'), out SKColor color))
                            {
                                this.m_colors.Add(color);
                            }

                            break;
                        case "Transition":
                            string? start = reader.GetAttribute("StartColor");
                            string? end = reader.GetAttribute("EndColor");
                            // Both attributes must be present and must parse; otherwise the whole
                            // transition is dropped.
                            if (start != null && SKColor.TryParse(start.PadLeft(8, '0'), out SKColor startColor) && end != null && SKColor.TryParse(end.PadLeft(8, '0'), out SKColor endColor))
                            {
                                this.m_transitions.Add(new ColorTransition(startColor, endColor));
                            }

                            break;
                    }
                }
            }

            // Reached only if reading finished without an exception, so the loaded state counts as
            // saved.
            this.UnsavedChanges = false;
        }

        /// <summary>
        /// Returns an empty string on success and an error message on failure. Callers check the
        /// returned text instead of catching exceptions.
        /// </summary>
        public string Save()
        {
            if (string.IsNullOrEmpty(this.m_fileName))
            {
                return "Error filename not specified";
            }

            string status = String.Empty;
            try
            {
                this.m_logger.LogInformation("Saving: " + this.m_fileName);
                FileUtils.CreateDirectoryForFile(this.m_fileName);
                string filename = this.m_fileName;
                // An existing file is never overwritten in place. The output goes to a .new file
                // first, so a failure while writing leaves the previous file intact.
                if (File.Exists(filename))
                {
                    // use the intermediate file...
                    filename = filename + ".new";
                }

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(filename, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("file");
                    // Writes CurrentVersion, not the FileVersion that Load read.
                    writer.WriteAttributeString("Version", this.CurrentVersion.ToString());
                    // Colors are written in list order, newest first, so Load restores the same
                    // order.
                    foreach (SKColor c in this.m_colors)
                    {
                        writer.WriteStartElement("Color");
                        writer.WriteAttributeString("HexColor", c.ToHexARGB());
                        writer.WriteEndElement();
                    }
                    foreach (ColorTransition t in this.m_transitions)
                    {
                        writer.WriteStartElement("Transition");
                        writer.WriteAttributeString("StartColor", t.StartColor.ToHexARGB());
                        writer.WriteAttributeString("EndColor", t.EndColor.ToHexARGB());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }

                // Swaps the finished .new file into place and keeps the previous file as .bak.
                // When no earlier file existed, the output went straight to the target and needs
                // no swap.
                if (filename.EndsWith(".new"))
                {
                    File.Replace(filename, this.m_fileName, this.m_fileName + ".bak");
                }
                // Reached only after the file is fully written and swapped. Any exception skips
                // this line, so the flag stays set.
                this.UnsavedChanges = false;
            }
            catch (Exception ex)
            {
                // Any exception becomes the returned message and is logged together with its stack
                // trace.
                status = ex.Message;
                this.m_logger.LogInformation("Error saving:" + this.m_fileName + Environment.NewLine + ex.ToString());
            }

            return status;
        }

        /// <summary>
        /// An immutable start/end color pair. Equality applies RgbMatch to both ends, and the add
        /// and delete methods rely on this to find existing pairs.
        /// </summary>
        public class ColorTransition : IEquatable<ColorTransition>
        {
            private readonly SKColor m_endColor;

            private readonly SKColor m_startColor;

            public ColorTransition(SKColor startColor, SKColor endColor)
            {
                this.m_startColor = startColor;
                this.m_endColor = endColor;
            }

            public SKColor EndColor
            {
                get
                {
                    return this.m_endColor;
                }
            }

            public SKColor StartColor
            {
                get
                {
                    return this.m_startColor;
                }
            }

            public bool IsOpaque
            {
                get
                {
                    // True only when both ends have an alpha of 255.
                    return m_startColor.Alpha == 255 && m_endColor.Alpha == 255;
                }
            }

            public bool Equals(ColorTransition? other)
            {
                if (other == null)
                {
                    return false;
                }

                // No == operator is defined here, so this is a reference check that short-circuits
                // comparing an instance with itself.
                if (this == other)
                {
                    return true;
                }

                // Order matters: the pair (A, B) does not equal (B, A).
                return this.StartColor.RgbMatch(other.StartColor) && this.EndColor.RgbMatch(other.EndColor);
            }

            public override bool Equals(object? obj)
            {
                // Any object that is not a ColorTransition becomes null and so compares unequal.
                ColorTransition? other = obj as ColorTransition;
                return this.Equals(other);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Runs inside unchecked so the multiplication wraps instead of throwing on
                    // overflow. Multiplying only the start hash by 397 makes (A, B) and (B, A)
                    // generally hash differently.
                    return (this.StartColor.GetHashCode() * 397) ^ this.EndColor.GetHashCode();
                }
            }
        }

        protected virtual void OnColorAdded(EventArgs e)
        {
            // The null-conditional call reads the field once, so a concurrent unsubscribe cannot
            // cause a call on null.
            this.m_colorAdded?.Invoke(this, e);
        }

        protected virtual void OnTransitionAdded(EventArgs e)
        {
            this.m_transitionAdded?.Invoke(this, e);
        }
    }
}
