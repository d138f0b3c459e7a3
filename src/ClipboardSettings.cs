/*
 * Holds a clipboard's name, the file path resolved from that name, and whether it is locked.
 * Locking is decided once, at construction, from the file's read-only attribute.
 */
using static ZenriVel.DotNetShared.Global;
using System;
using System.IO;

namespace ZenriVel.Sequencer
{
    public class ClipboardSettings
    {
        public ClipboardSettings(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Filename = LORPath.ClipboardName2Path(name) ?? throw new InvalidOperationException("No clipboard path");
            Locked = false;
            FileInfo fi = new FileInfo(Filename);
            // A missing file counts as unlocked.
            if (fi.Exists && fi.IsReadOnly)
            {
                Locked = true;
            }
        }

        public string Filename { get; }
        public bool Locked { get; }
        public string Name { get; }
    }
}
