/*
 * Implements a modal editor for a prop or group's motion effect rows. It has a row list, a detail
 * panel for one selected row, and a zoomable cell diagram where a single custom-subsection row can
 * be drawn. Each list item holds a MotionRowNode in its Tag, which keeps the row's id, name,
 * subsection type, rectangle and integer custom cells in buffer units. LoadValues fills the list
 * from IMotionRow values, and MotionRows turns the nodes back into MotionRowEditResult values
 * scaled to fractions, with the same order correction applied both ways. Selection changes drive
 * the detail panel, the diagram toolbar and a repaint. Mouse gestures on the diagram follow a
 * DrawAction state that is set on mouse down, updated on move, and then applied on mouse up or
 * dropped on mouse leave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SkiaSharp;

namespace ZenriVel.Sequencer
{
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public sealed partial class FormMotionEffectRowEdit : FormBaseSequencer
    {
        #region MotionRowNode class

        /// <summary>
        /// Editable working copy of one motion row, kept in a ListViewItem's Tag. It converts
        /// between the row's fractional subregion and whole buffer cells for this prop's BufferWi
        /// by BufferHt.
        /// </summary>
        private sealed class MotionRowNode
        {
            // Immutable properties
            public string                 Id { get; }
            /// <summary>
            /// Whole cells in screen orientation (Y 0 at the top), matching how the diagram and
            /// missingNodes index them. The list reference never changes, but its contents are
            /// edited in place by the drawing, flip, move and cleanup handlers.
            /// </summary>
            public List<SKPointI>         CustomCoordinates { get; } = new List<SKPointI>();
            /// <summary>
            /// True when the loaded row already had at least one event. ButtonDelete_Click uses it
            /// to decide whether to ask for confirmation; rows built with the name-based
            /// constructor are always false.
            /// </summary>
            public bool                   HasEffects { get; }

            // Mutable properties
            public string?                Name { get; set; }
            /// <summary>
            /// Chooses which data ToEditResult and the paint methods use: SubregionRect for
            /// Rectangle and Entire, CustomCoordinates for Custom.
            /// </summary>
            public SubregionType          Type { get; set; }
            /// <summary>
            /// Rectangle in buffer cells. For Entire it is set to the whole buffer, so the
            /// condensed view can outline it like any other rectangle.
            /// </summary>
            public SKRectI                SubregionRect { get; set; }
            /// <summary>
            /// When set, the row is linked to a preview default; CanEdit makes such rows read-only
            /// unless the form is editing the preview.
            /// </summary>
            public string?                DefaultId { get; set; } // Note: may be null

            // Ctor used to read from file; may load a motion row default.
            public MotionRowNode(IMotionRow motionRow, PropOrGroupBase propOrGroup, string? id = null)
            {
                // A non-null id replaces the row's own id. AppendMotionRows uses this to give a
                // pasted or loaded row a fresh Guid when its id is already in the list.
                Id        = id ?? ((IIdEventCount)motionRow).Id;
                Name      = motionRow.Name;
                DefaultId = motionRow.DefaultId; // Note: may be null
                // The row is cast to IIdEventCount for both the id and the event count, so the
                // IMotionRow passed in must also implement that interface.
                HasEffects  = ((IIdEventCount)motionRow).EventCount > 0;
                // Scales the stored fractional subregion to this prop's buffer size, filling Type,
                // SubregionRect and CustomCoordinates.
                UpdateFrom(motionRow.Subregion, propOrGroup);
            }

            // Ctor used for new rows
            public MotionRowNode(string name, bool isDefault)
            {
                // New rows always get a fresh Guid, so they can never collide with the ids of
                // loaded rows.
                Id         = Guid.NewGuid().ToString();
                Name       = name;
                HasEffects = false;
                if (isDefault)
                {
                    // In preview mode a new row becomes its own default by using its id as
                    // DefaultId, which keeps it editable there and read-only when later edited
                    // inside a sequence.
                    DefaultId = Id;
                }
            }

            /// <summary>
            /// Picks one leading symbol for rows tied to a default and another for free rows, so
            /// the list shows at a glance which rows are linked.
            /// </summary>
            private string Prefix
            {
                get
                {
                    if (DefaultId is not null)
                    {
                        return "⧋ ";
                    }

                    return "Δ ";
                }
            }

            /// <summary>
            /// Used as the list item's text; textBoxName_TextChanged recomputes it after each name
            /// edit so the prefix is kept.
            /// </summary>
            public string DisplayText => Prefix + Name;

            public void UpdateFrom(SubregionDef subregion, PropOrGroupBase propOrGroup)
            {
                Type = subregion.Type;
                // Entire covers the whole buffer, for example 0,0 to 20,10 on a 20 by 10 prop; any
                // other type converts the percentage rectangle through the MotionRowRectangle2Int
                // extension.
                SubregionRect = (Type == SubregionType.Entire) ? SKRectI.Create(propOrGroup.BufferWi, propOrGroup.BufferHt) : subregion.SubregionPct.MotionRowRectangle2Int(propOrGroup.BufferWi, propOrGroup.BufferHt);
                List<SKPointI> newValues = new();
                foreach (SKPoint p in subregion.CustomCoordinates)
                {
                    // Fractions are multiplied by the buffer size and rounded by Convert.ToInt32,
                    // to the nearest value with ties to even. For example, X 0.5 on a 20-wide
                    // buffer gives cell 10, and 0.525 gives 10.5, which rounds to 10.
                    int wi = Convert.ToInt32( p.X * propOrGroup.BufferWi );
                    int ht = Convert.ToInt32( p.Y * propOrGroup.BufferHt );
                    newValues.Add(new SKPointI(wi, ht));
                }
                // The new cells are built first and swapped in afterwards. Distinct drops repeats,
                // since two nearby fractions can round to the same cell.
                CustomCoordinates.Clear();
                CustomCoordinates.AddRange(newValues.Distinct());
            }

            /// <summary>
            /// Used for rows created by AddRowWithNoSections; it leaves CustomCoordinates
            /// untouched.
            /// </summary>
            public void SetEntireBuffer(PropOrGroupBase propOrGroup)
            {
                Type = SubregionType.Entire;
                SubregionRect = SKRectI.Create(propOrGroup.BufferWi, propOrGroup.BufferHt);
            }

            /// <summary>
            /// Builds the result the caller receives, turning cells back into fractions of this
            /// prop's buffer.
            /// </summary>
            public MotionRowEditResult ToEditResult(PropOrGroupBase propOrGroup)
            {
                MotionRowEditResult result = new(Id);
                result.Name      = Name;
                result.DefaultId = DefaultId;
                // With a zero-sized buffer no fraction can be computed, so any non-Entire row
                // falls back to the entire buffer instead of dividing by zero.
                if ((Type != SubregionType.Entire) && ((propOrGroup.BufferHt == 0) || (propOrGroup.BufferWi == 0)))
                {
                    result.Subregion.SetEntireBuffer();
                }
                else
                {
                    if (Type == SubregionType.Entire)
                    {
                        result.Subregion.SetEntireBuffer();
                    }
                    else if (Type == SubregionType.Rectangle)
                    {
                        // Inverse of the MotionRowRectangle2Int conversion used in UpdateFrom.
                        SKRect rc = SubregionRect.MotionRowRectangle2Float(propOrGroup.BufferWi, propOrGroup.BufferHt);
                        result.Subregion.SetRectangle(rc);
                    }
                    else if (Type == SubregionType.Custom)
                    {
                        List<SKPoint> points = new();
                        foreach (SKPointI p in CustomCoordinates)
                        {
                            // The cast to float comes before the division so the result is not
                            // truncated to zero by integer division; for example, cell 10 of a
                            // 20-wide buffer becomes 0.5.
                            float x = (float)p.X / propOrGroup.BufferWi;
                            float y = (float)p.Y / propOrGroup.BufferHt;
                            points.Add(new SKPoint(x, y));
                        }
                        result.Subregion.SetCustom(points);
                    }
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Static, so every instance of this form shares it and it outlives the form that filled
        /// it. Copy replaces its content and Paste appends it to the current list.
        /// </summary>
        private static readonly List<MotionRowDefault> Clipboard = new List<MotionRowDefault>();

        #region Class-wide fields

        /// <summary>
        /// Below this many screen pixels per cell, Paint switches to the condensed view. The
        /// drawing tools and all mouse editing are also disabled.
        /// </summary>
        private const int MinPixelSize = 3;

        private readonly ILogger logger = Global.LogFactory.CreateLogger<FormMotionEffectRowEdit>();
        /// <summary>
        /// Supplies MotionRowOrder, which decides list orientation, the top and bottom labels, and
        /// where new rows are inserted.
        /// </summary>
        private readonly ZenriVel.DotNetShared.OS.Interfaces.ISettings settings;
        private readonly PropOrGroupBase propOrGroup;
        /// <summary>
        /// True where at least one node covers the cell. It is indexed as [x, bufferY], where
        /// bufferY is the buffer's own Y and not the screen Y used by CustomCoordinates.
        /// </summary>
        private readonly bool[,] propNodeGrid;
        /// <summary>
        /// The whole buffer as a rectangle; PaintSelectedRows clips row rectangles to it.
        /// </summary>
        private readonly SKRectI entireProp;
        // True if editing preview; false if editing a sequence
        private readonly bool forPreview;

        /// <summary>
        /// Upper limit on list items, enforced by AppendRow, AddRowWithNoSections and
        /// ButtonSubdivide_Click.
        /// </summary>
        private readonly int maxRows;

        #endregion

        #region Diagram member fields
        /// <summary>
        /// Cells with no node, already flipped to screen orientation, so they can be compared
        /// directly with CustomCoordinates and mouse cells.
        /// </summary>
        private readonly List<SKPointI> missingNodes = new();
        // Actual number of pixels wide/tall in diagram window based on zoom
        private int pixelSize = -1;

        // Size and placement on the panel
        private int diagramWi, diagramHt, diagramLeft, diagramTop;

        /// <summary>
        /// The gesture in progress; it is None between gestures, and StopDrawing resets it.
        /// </summary>
        private DrawAction diagramDrawingAction;

        // Where the mouse down/move events occurred for a drawing event
        private Point diagramMouseDownLocation;
        /// <summary>
        /// Updated on every mouse move while the mouse is over the panel. It is paired with the
        /// mouse-down point for the rubber-band preview and for FinishRectangle.
        /// </summary>
        private Point diagramMouseMoveLocation;

        // While moving, this is the offset to paint to indicate pending move.
        private SKPointI diagramMoveOffset;

        // The zoom factor is 1.3 raised to the zoom power, from 0 to ZoomPowerMax
        private const int ZoomPowerMax = 10;
        /// <summary>
        /// Kept between 0 and ZoomPowerMax by SetZoomPower.
        /// </summary>
        private int zoomPower;
        /// <summary>
        /// 1.3 raised to zoomPower; for example, power 3 gives about 2.197, and the largest power
        /// of 10 gives about 13.79.
        /// </summary>
        private double zoomFactor = 1.0;

        /// <summary>
        /// Set in the constructor and released in Dispose; SetEraseCursor does nothing while it is
        /// null.
        /// </summary>
        private Cursor? cursorErase;
        #endregion

        #region Table rows member fields

        /// <summary>
        /// The one selected item whose node the detail panel edits; it is null when zero or several
        /// rows are selected.
        /// </summary>
        private ListViewItem? motionRowDetail;
        #endregion

        /// <summary>
        /// The buffer size of propOrGroup is read throughout, so the spin box limits, the grid and
        /// missingNodes are fixed for the life of the form.
        /// </summary>
        public FormMotionEffectRowEdit(PropOrGroupBase propOrGroup, bool forPreview)
        {
            if (propOrGroup == null)
            {
                // Checked before anything reads the buffer sizes or node list.
                throw new ArgumentNullException(nameof(propOrGroup));
            }
            InitializeComponent();
            settings         = Global.Services.GetRequiredService<ZenriVel.DotNetShared.OS.Interfaces.ISettings>();
            var activation   = Global.Services.GetRequiredService<ZenriVel.DotNetShared.OS.Interfaces.ILORActivation>();
            // Blend or overlay only applies to sequence editing, so the combo box is hidden in
            // preview mode.
            toolStripComboBoxBlend.Visible = forPreview == false;
            this.propOrGroup = propOrGroup;
            this.forPreview  = forPreview;
            // The limit depends on the licence activation service, passed in so the prop or group
            // can compute it.
            maxRows          = propOrGroup.MaxMotionEffectRows(activation);
            labelMaxRows.Text = "Max rows: " + maxRows + Environment.NewLine + "Top-left is 0, 0";
            comboBoxSubsection.DataSource = Enum.GetValues(typeof(SubregionType));
            // Left and Top go up to the last cell index, and Width and Height up to the full size;
            // for example, a 20-wide buffer allows Left 0 to 19 and Width 0 to 20.
            numericUpDownLeft.Maximum = this.propOrGroup.BufferWi - 1;
            numericUpDownTop.Maximum = this.propOrGroup.BufferHt - 1;
            numericUpDownWidth.Maximum = this.propOrGroup.BufferWi;
            numericUpDownHeight.Maximum = this.propOrGroup.BufferHt;
            entireProp       = SKRectI.Create(0, 0, this.propOrGroup.BufferWi, this.propOrGroup.BufferHt);
            labelDesc.Text   = this.propOrGroup.TypeNameSize;
            // Paste is enabled at once if another instance of the form left rows in the shared
            // clipboard.
            EnablePasteButton();
            toolStripButtonMergeDefaults.Visible = forPreview == false;
            // Merge Defaults is only offered in sequence mode, and only enabled when the prop has
            // defaults to merge.
            toolStripButtonMergeDefaults.Enabled = (propOrGroup.MotionRowDefaults.Count > 0);
            // Power 0 sets factor 1.0, the label to 100%, and the scroll bars' LargeChange before
            // the first paint.
            SetZoomPower(0);
            cursorErase = LORCursors.CreateEraseCursor(logger);
            // The list's top label reads Back when the order is back-to-front and Front otherwise;
            // the bottom label is the opposite.
            labelTop.Text = (settings.MotionRowOrder == MotionRowOrder.BackToFront) ? "Back" : "Front";
            labelBottom.Text = (settings.MotionRowOrder == MotionRowOrder.BackToFront) ? "Front" : "Back";

            // Every node's BufferPoints must lie within BufferWi by BufferHt, since each point is
            // used directly as an array index.
            propNodeGrid = new bool[propOrGroup.BufferWi, propOrGroup.BufferHt];
            foreach (IPropOrGroupNode node in propOrGroup.NodeListGeneric)
            {
                foreach (SKPointI point in node.BufferPoints)
                {
                    propNodeGrid[point.X, point.Y] = true;
                }
            }

            // Find the buffer points missing from the grid and add to the list;
            // note the Y value is reversed; the nodes are stored in the diagram
            // as on-screen coordinates and not buffer coords.
            for (int wi = 0; wi < propOrGroup.BufferWi; wi++)
            {
                // Every cell that no node marked is recorded as missing.
                for (int ht = 0; ht < propOrGroup.BufferHt; ht++)
                {
                    if (propNodeGrid[wi, ht] == false)
                    {
                        // Flips from buffer Y to screen Y; with BufferHt 20, buffer row 0 becomes
                        // screen row 19.
                        int rht = propOrGroup.BufferHt - ht - 1;
                        missingNodes.Add(new SKPointI(wi, rht));
                    }
                }
            }
        }

        /// <summary>
        /// Evaluated lazily through GetMotionRows, so it reflects the list items at the time it is
        /// enumerated. The sequence is ordered back to front, the same order LoadValues expects.
        /// </summary>
        public IEnumerable<MotionRowEditResult> MotionRows
        {
            get
            {
                var rows = GetMotionRows(listView1.Items);
                // When the list shows front-first, the items are reversed so the caller still gets
                // back-to-front order.
                return (settings.MotionRowOrder == MotionRowOrder.BackToFront) ? rows : rows.Reverse();
            }
        }

        public bool CombineModeOverlay
        {
            // Index 1 is the "Overlay" entry in the designer's list; index 0 ("Blend") and no
            // selection (-1) both read as false.
            get => toolStripComboBoxBlend.SelectedIndex == 1;
            set => toolStripComboBoxBlend.SelectedIndex = (value ? 1 : 0);
        }

        /// <summary>
        /// Each tool counts only if it is both checked and enabled. When EnableDiagramToolbar has
        /// disabled the tools because cells are too small, this returns None even though a radio
        /// button is still checked.
        /// </summary>
        private DrawAction SelectedDrawAction
        {
            get
            {
                if (toolStripRadioButtonDraw.Checked && toolStripRadioButtonDraw.Enabled)
                {
                    return DrawAction.FreehandDraw;
                }
                if (toolStripRadioButtonRect.Checked && toolStripRadioButtonRect.Enabled)
                {
                    return DrawAction.RectangleDraw;
                }
                if (toolStripRadioButtonMove.Checked && toolStripRadioButtonMove.Enabled)
                {
                    return DrawAction.Move;
                }
                return DrawAction.None;
            }
        }

        /// <summary>
        /// Expects rows in back-to-front order and reverses them when the list shows front-first,
        /// mirroring MotionRows.
        /// </summary>
        public void LoadValues(IEnumerable<IMotionRow> initialValues)
        {
            int cnt;
            var normalized = (settings.MotionRowOrder == MotionRowOrder.BackToFront) ? initialValues : initialValues.Reverse();
            // The returned count is only used in the log line below.
            cnt = AppendMotionRows(normalized);

            logger.LogInformation("FormMotionEffectRowEdit: {PropOrGroupInfo} InitRows={RowCount}", propOrGroup.DebugInfo, cnt);
        }

        /// <summary>
        /// Takes an IList so it works on both Items and SelectedItems. Items whose Tag is not a
        /// MotionRowNode are skipped.
        /// </summary>
        private IEnumerable<MotionRowEditResult> GetMotionRows(IList listRows)
        {
            foreach (ListViewItem lvi in listRows.OfType<ListViewItem>())
            {
                var node = lvi.Tag as MotionRowNode;
                if (node != null)
                {
                    yield return node.ToEditResult(propOrGroup);
                }
            }
        }

        /// <summary>
        /// Called after anything changes the shared clipboard and at construction.
        /// </summary>
        private void EnablePasteButton()
        {
            pasteToolStripMenuItem.Enabled = Clipboard.Count > 0;
        }

        /// <summary>
        /// Returns null without adding anything once the list holds maxRows items.
        /// ToolStripButtonMergeDefaults_Click checks for this; AppendMotionRows does not.
        /// </summary>
        private MotionRowNode? AppendRow(IMotionRow motionRow, string? newRowId)
        {
            if (listView1.Items.Count >= maxRows)
            {
                return null;
            }

            // A null newRowId makes the node keep the row's own id.
            var node = new MotionRowNode(motionRow, propOrGroup, newRowId);
            listView1.Items.Add(CreateItem(node));
            return node;
        }

        /// <summary>
        /// The second column shows the subsection type; comboBoxSubsection_SelectedIndexChanged
        /// updates SubItems[1] when the type changes.
        /// </summary>
        private static ListViewItem CreateItem(MotionRowNode motionRowNode)
        {
            ListViewItem item = new ListViewItem(motionRowNode.DisplayText) { Tag = motionRowNode };
            item.SubItems.Add(motionRowNode.Type.ToString());
            return item;
        }

        /// <summary>
        /// Used both for the initial load and for paste. The set of taken ids comes from the list
        /// as it is before any of these rows are added.
        /// </summary>
        private int AppendMotionRows(IEnumerable<IMotionRow> initialValues)
        {
            // Get a list of existing ids that won't ever change for an existing row
            HashSet<string> ids = new();
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Tag is MotionRowNode node)
                {
                    ids.Add(node.Id);
                }
            }

            int rowsAdded = 0;
            foreach (IMotionRow mr in initialValues)
            {
                // This row must become new if the row id is already in the list.
                string? newRowId = ids.Contains(mr.Id) ? Guid.NewGuid().ToString() : mr.Id;
                AppendRow(mr, newRowId);
                rowsAdded++;
            }

            return rowsAdded;
        }

        /// <summary>
        /// Draws one row's custom cells. During a move, the selected row is shown as yellow
        /// outlines shifted by diagramMoveOffset; otherwise cells are filled white if selected and
        /// gray if not.
        /// </summary>
        private void PaintCustomPoints(Graphics g, MotionRowNode row, bool isSelected)
        {
            if (isSelected && (diagramDrawingAction == DrawAction.Move))
            {
                int offsetWi = diagramMoveOffset.X;
                int offsetHt = diagramMoveOffset.Y;
                foreach (SKPointI p in row.CustomCoordinates)
                {
                    // Only cells below the buffer's width and height are drawn, so stale cells
                    // past the edge do not spill outside the diagram.
                    if ((p.X < propOrGroup.BufferWi) && (p.Y < propOrGroup.BufferHt))
                    {
                        // The screen position is the diagram origin plus the shifted cell times
                        // pixelSize; for example, left 5, X 2, offset 1 and pixelSize 10 give x
                        // 35.
                        int x = diagramLeft + ((p.X + offsetWi) * pixelSize);
                        int y = diagramTop  + ((p.Y + offsetHt) * pixelSize);
                        g.DrawRectangle(Pens.Yellow, x, y, pixelSize, pixelSize);
                    }
                }
            }
            else
            {
                Brush color = isSelected ? Brushes.White : Brushes.Gray;
                foreach (SKPointI p in row.CustomCoordinates)
                {
                    if ((p.X < propOrGroup.BufferWi) && (p.Y < propOrGroup.BufferHt))
                    {
                        int x = diagramLeft + (p.X * pixelSize);
                        int y = diagramTop  + (p.Y * pixelSize);
                        // Filling a full pixelSize square leaves its last row and column for
                        // PaintGridLines to overdraw.
                        g.FillRectangle(color, x, y, pixelSize, pixelSize);
                    }
                }
            }
        }

        /// <summary>
        /// Cells with no node are painted in the panel's background colour, so they look like holes
        /// in the black diagram area.
        /// </summary>
        private void PaintMissingNodes(Graphics g, Brush brushBackground)
        {
            // Paint over the buffer points that have no node
            foreach (SKPointI p in missingNodes)
            {
                int x = diagramLeft + (p.X * pixelSize);
                int y = diagramTop  + (p.Y * pixelSize);
                g.FillRectangle(brushBackground, x, y, pixelSize, pixelSize);
            }
        }

        // Use special logic for when the user is trying to render all the custom subsections of all the rows.
        // We just combine them all and render as if a single subsection.
        private void PaintAllCustomRows(Graphics g)
        {
            // Chosen by Paint when every selected row is Custom and Show All is checked. The cells
            // of all custom rows are shown together, with only the selected rows in white.
            Color backColor = doubleBufferedPanel1.BackColor;
            using SolidBrush brushBackground = new SolidBrush(backColor);
            g.FillRectangle(brushBackground, doubleBufferedPanel1.ClientRectangle);
            // The panel is cleared to its background colour, then the buffer area is filled black
            // as the base for the cells.
            g.FillRectangle(Brushes.Black, diagramLeft, diagramTop, diagramWi, diagramHt);

            // These are not selected, so they are gray!
            for (int n = 0; n < listView1.Items.Count; n++)
            {
                var lvi = listView1.Items[n];
                if (lvi.Selected == false)
                {
                    if (lvi.Tag is MotionRowNode node)
                    {
                        // Non-custom unselected rows are left out of this combined view.
                        if (node.Type == SubregionType.Custom)
                        {
                            PaintCustomPoints(g, node, lvi.Selected);
                        }
                    }
                }
            }

            // Missing cells are painted after the gray rows but before the selected ones.
            PaintMissingNodes(g, brushBackground);
            // Selected rows are rendered last so they don't get overpainted by the unselected rows
            for (int n = 0; n < listView1.SelectedItems.Count; n++)
            {
                var lvi = listView1.SelectedItems[n];
                if (lvi.Tag is MotionRowNode node)
                {
                    PaintCustomPoints(g, node, lvi.Selected);
                }
            }

            // The grid is drawn last so it separates the cells of every layer.
            PaintGridLines(g, backColor);
        }

        /// <summary>
        /// Used when the selection mixes types or Show All is off; each selected row is drawn in
        /// white according to its type.
        /// </summary>
        private void PaintSelectedRows(Graphics g)
        {
            Color backColor = doubleBufferedPanel1.BackColor;
            using SolidBrush brushBackground = new SolidBrush(backColor);
            g.FillRectangle(brushBackground, doubleBufferedPanel1.ClientRectangle);
            g.FillRectangle(Brushes.Black, diagramLeft, diagramTop, diagramWi, diagramHt);

            for (int n = 0; n < listView1.SelectedItems.Count; n++)
            {
                var lvi = listView1.SelectedItems[n];
                if (lvi.Tag is MotionRowNode node)
                {
                    switch (node.Type)
                    {
                        case SubregionType.Rectangle:
                        {
                            SKRectI rc = node.SubregionRect;
                            // The rectangle is clipped to the buffer first, so a rectangle larger
                            // than the prop is not drawn past the diagram edge.
                            rc.Intersect(entireProp);
                            g.FillRectangle(
                                Brushes.White,
                                diagramLeft + (rc.Left * pixelSize),
                                diagramTop + (rc.Top * pixelSize),
                                rc.Width * pixelSize,
                                rc.Height * pixelSize);
                            break;
                        }
                        case SubregionType.Custom:
                            // This provides better accuracy by painting each in the correct location even when zoomed.
                            PaintCustomPoints(g, node, true);
                            break;
                        default:
                            // Entire, and any other type, fills the whole buffer area.
                            g.FillRectangle(Brushes.White, diagramLeft, diagramTop, propOrGroup.BufferWi * pixelSize, propOrGroup.BufferHt * pixelSize);
                            break;
                    }
                }
            }

            PaintMissingNodes(g, brushBackground);

            PaintGridLines(g, backColor);
        }

        /// <summary>
        /// Draws a line in the background colour along the last screen pixel of each cell column
        /// and row, which leaves gaps between cells. For example, with pixelSize 10 and diagramLeft
        /// 5, the vertical lines fall at x 14, 24, 34 and so on.
        /// </summary>
        private void PaintGridLines(Graphics g, Color backColor)
        {
            using Pen penBackground = new Pen(backColor);

            // Grid lines
            int wiCount = propOrGroup.BufferWi;
            int htCount = propOrGroup.BufferHt;
            int lastWi  = diagramLeft + pixelSize - 1;
            // The vertical lines run from the diagram's top to its bottom edge; htLimit below is
            // the right edge for the horizontal lines.
            int wiLimit = diagramTop + diagramHt;
            for (int wi = 0; wi < wiCount; wi++)
            {
                g.DrawLine(penBackground, lastWi, diagramTop, lastWi, wiLimit);
                lastWi += pixelSize;
            }
            int lastHt  = diagramTop + pixelSize - 1;
            int htLimit = diagramLeft + diagramWi;
            for (int ht = 0; ht < htCount; ht++)
            {
                g.DrawLine(penBackground, diagramLeft, lastHt, htLimit, lastHt);
                lastHt += pixelSize;
            }
        }

        /// <summary>
        /// This is used where the handling isn't important and things are condensed
        /// </summary>
        private void PaintCondenseView(Graphics g)
        {
            // We need to first generate the same rectangle that would happen if there was no scrollbar
            // shrinking.
            Size size      = doubleBufferedPanel1.ClientSize;
            // The buffer is scaled to fit the panel, less a 10-pixel margin, times the zoom
            // factor. Dividing by the larger dimension keeps the aspect ratio.
            int buffWidth  = propOrGroup.BufferWi;
            int buffHeight = propOrGroup.BufferHt;
            int maxBuffDim = Math.Max(buffWidth, buffHeight);

            // For example, with a 373 by 262 panel, a 50 by 20 buffer and zoom 1.0, the width is
            // 363 × 50 / 50 = 363 and the height is 252 × 20 / 50 = 100.8, which rounds to 101.
            int wi = Convert.ToInt32(zoomFactor * (size.Width - 10) * buffWidth / maxBuffDim);
            // Never smaller than 2 pixels, so the black area stays visible on a tiny panel.
            diagramWi = Math.Max(wi, 2);
            int ht = Convert.ToInt32(zoomFactor * (size.Height - 10) * buffHeight / maxBuffDim);
            diagramHt = Math.Max(ht, 2);

            // Centered when the diagram fits. Left and top stay local here, because mouse editing
            // only runs in the full view that sets diagramLeft and diagramTop.
            int left = (size.Width - diagramWi) / 2;
            int top  = (size.Height - diagramHt) / 2;

            // Adjust the sliders to that the full range of the paging never overlaps the border
            int diffWidth = diagramWi - size.Width;
            if (diffWidth > 0)
            {
                // The scroll value range (Maximum + 1 − LargeChange) is mapped onto the overflow.
                // For example, with Maximum 100, LargeChange 78 and a 127-pixel overflow, the
                // range is 23, and Value 23 gives left −127, putting the right edge flush with the
                // panel.
                int range = hScrollBar1.Maximum + 1 - hScrollBar1.LargeChange;
                left = -hScrollBar1.Value * diffWidth / range;
            }

            int diffHeight = diagramHt - size.Height;
            if (diffHeight > 0)
            {
                int range = vScrollBar1.Maximum + 1 - vScrollBar1.LargeChange;
                top = -vScrollBar1.Value * diffHeight / range;
            }

            using SolidBrush backgroundBrush = new SolidBrush(doubleBufferedPanel1.BackColor);
            g.FillRectangle(backgroundBrush, doubleBufferedPanel1.ClientRectangle);
            g.FillRectangle(Brushes.Black, left, top, diagramWi, diagramHt);

            bool customInSelectedRow = false;
            for (int n = 0; n < listView1.SelectedItems.Count; n++)
            {
                var lvi = listView1.SelectedItems[n];
                if (lvi.Tag is MotionRowNode node)
                {
                    if (node.Type == SubregionType.Custom)
                    {
                        customInSelectedRow = true;
                        foreach (var c in node.CustomCoordinates)
                        {
                            // Each custom cell is shrunk to a single screen pixel at its scaled
                            // position; for example, cell X 25 of 50 on a 363-wide diagram lands
                            // 181 pixels in from left.
                            int x = (c.X * diagramWi / buffWidth) + left;
                            int y = (c.Y * diagramHt / buffHeight) + top;
                            g.FillRectangle(
                                Brushes.White,
                                x,
                                y,
                                1,
                                1);
                        }
                    }
                    else
                    {
                        SKRectI rc = node.SubregionRect;
                        // Rectangle and Entire rows are drawn only as outlines, scaled with the
                        // same integer arithmetic as the cells.
                        g.DrawRectangle(
                            Pens.White,
                            left + (rc.Left   * diagramWi / buffWidth),
                            top + (rc.Top     * diagramHt / buffHeight),
                            rc.Width                 * diagramWi / buffWidth,
                            rc.Height                * diagramHt / buffHeight);
                    }
                }
            }

            // Drawing needs the full view, so a selected custom row here gets a red hint along the
            // bottom of the panel.
            if (customInSelectedRow)
            {

                // Custom subsections can only be edited once zoomed in far enough, so tell the user.
                g.DrawString(
                    "Zoom in or enlarge window to edit custom subsection",
                    Font,
                    Brushes.Red,
                    1,
                    size.Height - Font.Height - 2);
            }
        }

        /// <summary>
        /// Every paint recomputes the cell size from the panel and zoom. It then picks the
        /// condensed view or the full view, and adds the rubber-band rectangle while one is being
        /// dragged.
        /// </summary>
        private void DoubleBufferedPanel1_Paint(object sender, PaintEventArgs e)
        {
            if ((propOrGroup.BufferHt == 0) || (propOrGroup.BufferWi == 0))
            {
                // A zero-sized buffer leaves pixelSize at 0, which is below MinPixelSize, so the
                // mouse handlers stay inactive.
                pixelSize = 0;
                return;
            }

            Size size  = doubleBufferedPanel1.ClientSize;
            // The per-cell size is integer-divided before scaling. For example, a 373 by 262 panel
            // with a 50 by 20 buffer gives min(7, 13) = 7, which becomes 9 at zoom 1.3.
            int pixels = Convert.ToInt32(zoomFactor * Math.Min(size.Width / propOrGroup.BufferWi, size.Height / propOrGroup.BufferHt));
            // The toolbar is only re-enabled when the cell size changes. Because pixelSize starts
            // at −1, the first paint always does it.
            if (pixelSize != pixels)
            {
                pixelSize = pixels;
                EnableDiagramToolbar();
            }

            try
            {
                var selected = listView1.SelectedItems;

                // Cells too small to edit, or nothing selected, go to the condensed view.
                if ((pixelSize < MinPixelSize) || (selected.Count == 0))
                {
                    // Condensed view so that it can be scrolled if too large to fit on the panel.
                    PaintCondenseView(e.Graphics);
                }
                else
                {
                    diagramWi   = pixelSize * propOrGroup.BufferWi;
                    diagramHt   = pixelSize * propOrGroup.BufferHt;
                    // Add 1 so there is an extra pixel on the left side for the grid lines
                    diagramLeft = (size.Width - diagramWi + 1) / 2;
                    diagramTop  = (size.Height - diagramHt + 1) / 2;

                    // Adjust the sliders to that the full range of the paging never overlaps the border
                    int diffWidth = diagramWi - size.Width;
                    if (diffWidth > 0)
                    {
                        int range = hScrollBar1.Maximum + 1 - hScrollBar1.LargeChange;
                        // Same scroll-to-overflow mapping as in PaintCondenseView. The mouse
                        // handlers then use diagramLeft and diagramTop to turn mouse positions
                        // into cells.
                        diagramLeft = -hScrollBar1.Value * diffWidth / range;
                    }

                    int diffHeight = diagramHt - size.Height;
                    if (diffHeight > 0)
                    {
                        int range = vScrollBar1.Maximum + 1 - vScrollBar1.LargeChange;
                        diagramTop = -vScrollBar1.Value * diffHeight / range;
                    }

                    // At least one row is selected on this path, so All is not trivially true
                    // here.
                    if (SelectedNodes.All(n => n.Type == SubregionType.Custom) && toolStripCheckboxAll.Checked)
                    {
                        // Display all the custom ones as a combined set
                        PaintAllCustomRows(e.Graphics);
                    }
                    else
                    {
                        // Display each separately since this isn't a combined/combinable set of custom subsections
                        PaintSelectedRows(e.Graphics);
                    }

                    // The drag preview is drawn in panel coordinates between the press and current
                    // mouse points: green for draw, red for erase.
                    if (diagramDrawingAction is DrawAction.RectangleDraw or DrawAction.RectangleErase)
                    {
                        int wiLeft = Math.Min(diagramMouseMoveLocation.X, diagramMouseDownLocation.X);
                        int wiRight = Math.Max(diagramMouseMoveLocation.X, diagramMouseDownLocation.X);
                        int htTop = Math.Min(diagramMouseMoveLocation.Y, diagramMouseDownLocation.Y);
                        int htBottom = Math.Max(diagramMouseMoveLocation.Y, diagramMouseDownLocation.Y);
                        e.Graphics.DrawRectangle((diagramDrawingAction == DrawAction.RectangleDraw) ? Pens.ForestGreen : Pens.Red, wiLeft, htTop, wiRight - wiLeft, htBottom - htTop);
                    }
                }
            }
            catch (Exception)
            {
                // Silently eat graphics errors
            }
        }


        /// <summary>
        /// Adds a row covering the entire buffer with a generated name that no existing row uses.
        /// </summary>
        private void AddRowWithNoSections()
        {
            // Define a new row with the "Entire" subregion.

            if (listView1.Items.Count >= maxRows)
            {
                // Shows a message instead of adding once maxRows is reached.
                string title = "Cannot add any more rows. The number of motion effect rows is limited to " + maxRows;
                FlexibleMessageBox.Show(this, title, this.Text);
                return;
            }

            // Get the existing names so that we can avoid a collision
            HashSet<string> names = listView1.Items.OfType<ListViewItem>().Select(lvi => lvi.Tag).OfType<MotionRowNode>().Select(n => n.Name ?? string.Empty).ToHashSet();

            // Names use two digits until 100 rows exist, then three. For example, with "Effects
            // 01" and "Effects 02" taken, the loop stops at "Effects 03".
            string format = (names.Count >= 100) ? "000" : "00";
            int n         = 1;
            string name;
            do
            {
                name = "Effects " + n.ToString(format);
                n++;
            }
            while (names.Contains(name));

            listView1.SuspendLayout();
            // In preview mode the new row is its own default, as set in the MotionRowNode
            // constructor.
            MotionRowNode node = new MotionRowNode(name, forPreview);
            node.SetEntireBuffer(propOrGroup);
            // The row goes at the end of the list when the top is Back, and at index 0 when the
            // top is Front, so new rows always land at the Front end.
            int index = (settings.MotionRowOrder != MotionRowOrder.BackToFront) ? 0 : listView1.Items.Count;
            listView1.Items.Insert(index, CreateItem(node));
            listView1.ResumeLayout();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            AddRowWithNoSections();
        }

        /// <summary>
        /// Asks the subdivide dialog for a grid of sections and adds one rectangle row per section
        /// returned, limited to the rows still free.
        /// </summary>
        private void ButtonSubdivide_Click(object sender, EventArgs e)
        {
            int remainingRows = maxRows - listView1.Items.Count;
            // The same message is shown for a zero-sized buffer, since such a prop cannot be
            // divided.
            if ((remainingRows <= 0) || (propOrGroup.BufferHt == 0) || (propOrGroup.BufferWi == 0))
            {
                string message = "This item already has the maximum number of motion effect rows.";
                FlexibleMessageBox.Show(this, message, this.Text);
                return;
            }

            using FormMotionEffectRowSubdivide dlg = new FormMotionEffectRowSubdivide(propOrGroup, remainingRows);

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            int divSectionRows = dlg.SectionRows;
            int divSectionCols = dlg.SectionColumns;

            // There must be no more sections than cells along each axis.
            if ((divSectionRows > propOrGroup.BufferHt) || (divSectionCols > propOrGroup.BufferWi))
            {
                FlexibleMessageBox.Show(this, "Too many rows or columns", this.Text);
                return;
            }
            else if ((divSectionRows <= 1) && (divSectionCols <= 1))
            {
                // There is no division, so just add in the "no subsections" value
                AddRowWithNoSections();
                return;
            }

            // Section edges are fractional and rounded below. For example, BufferWi 10 with 3
            // columns gives 3.33 per column: column 0 covers 0 to 3, column 1 covers 3 to 7, and
            // column 2 covers 7 to 10, with no gaps between them.
            double colsPerWidth = (double)propOrGroup.BufferWi / divSectionCols;
            double rowsPerHeight = (double)propOrGroup.BufferHt / divSectionRows;

            listView1.SuspendLayout();
            // Starts at the Front end like AddRowWithNoSections; incrementing index keeps the
            // sections in the dialog's order.
            int index = (settings.MotionRowOrder != MotionRowOrder.BackToFront) ? 0 : listView1.Items.Count;
            foreach (var div in dlg.Sections)
            {
                double widthFrom  = div.Column * colsPerWidth;
                double heightFrom = div.Row * rowsPerHeight;
                int wilo = Convert.ToInt32(widthFrom);
                int htlo = Convert.ToInt32(heightFrom);
                int wiLimit = Convert.ToInt32(widthFrom + colsPerWidth);
                int htLimit = Convert.ToInt32(heightFrom + rowsPerHeight);
                // SKRectI takes left, top, right and bottom, so the limits are exclusive edges and
                // not sizes.
                SKRectI rc = new SKRectI(wilo, htlo, wiLimit, htLimit);
                MotionRowNode node = new MotionRowNode(div.Name, forPreview);
                node.Type = SubregionType.Rectangle;
                node.SubregionRect = rc;
                listView1.Items.Insert(index, CreateItem(node));
                index++;
            }
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Deletes the selected rows, first asking for confirmation when any of them already has
        /// effects.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Get the list of effects that will be deleted
            List<string> someEffectNames = new();
            for (int n = 0; n < listView1.SelectedItems.Count; n++)
            {
                var lvi  = listView1.SelectedItems[n];
                var node = lvi.Tag as MotionRowNode;
                if ((node is not null) && node.HasEffects)
                {
                    // The display text, prefix included, names each row in the confirmation list.
                    string name = string.IsNullOrWhiteSpace(lvi.Text) ? "<no name>" : lvi.Text;
                    someEffectNames.Add(name);
                }
            }

            if (someEffectNames.Count > 0)
            {
                string message = "The following rows have existing effects. Are you sure you want to delete?\n\n" + string.Join("\n", someEffectNames);
                if (FlexibleMessageBox.Show(this, message, "Delete Motion Rows", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            listView1.SuspendLayout();
            // A snapshot is taken with ToList, because removing items changes SelectedItems while
            // it is being enumerated.
            foreach (ListViewItem lvi in listView1.SelectedItems.OfType<ListViewItem>().ToList())
            {
                listView1.Items.Remove(lvi);
            }
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Only queues a repaint; the state read by Paint must already be updated when this is
        /// called.
        /// </summary>
        private void RedrawDiagram()
        {
            doubleBufferedPanel1.Invalidate();
        }

        /// <summary>
        /// Called when the cell size, selection, subsection type or list content changes. The strip
        /// is usable only for a single editable custom row, and its tools only when cells are at
        /// least MinPixelSize.
        /// </summary>
        private void EnableDiagramToolbar()
        {
            toolStripDiagram.Enabled = (GetSingleCustomRow() != null);
            bool isEnabled = (pixelSize >= MinPixelSize);
            toolStripRadioButtonDraw.Enabled = isEnabled;
            toolStripRadioButtonRect.Enabled = isEnabled;
            toolStripRadioButtonMove.Enabled = isEnabled;
            toolStripButtonFlipH.Enabled = isEnabled;
            toolStripButtonFlipV.Enabled = isEnabled;
            toolStripDropDownButtonCleanup.Enabled = isEnabled;
            toolStripCheckboxAll.Enabled = isEnabled;
        }

        /// <summary>
        /// The copied rows are stored as fractions, so pasting them into the editor of a different
        /// prop or group rescales them to that buffer.
        /// </summary>
        private void ToolStripButtonCopy_Click(object sender, EventArgs e)
        {
            // Always clear the existing and replace
            Clipboard.Clear();
            Clipboard.AddRange(GetMotionRows(listView1.SelectedItems));
            EnablePasteButton();
        }

        /// <summary>
        /// Rows past maxRows are skipped by AppendRow. Ids already in the list are replaced with
        /// new ones.
        /// </summary>
        private void ToolStripButtonPaste_Click(object sender, EventArgs e)
        {
            AppendMotionRows(Clipboard);
            // Pending window messages are processed before the toolbar state is recomputed and the
            // diagram repainted.
            Application.DoEvents();
            EnableDiagramToolbar();
            RedrawDiagram();
        }

        /// <summary>
        /// x and y are relative to the diagram's top-left corner. Points outside the diagram, or
        /// calls without a single editable custom row or big enough cells, are ignored.
        /// </summary>
        private void ProcessDiagramFreehandEvent(int x, int y)
        {
            MotionRowNode? unique = GetSingleCustomRow();
            if ((x < 0) || (x >= diagramWi) || (y < 0) || (y >= diagramHt) || (unique is null) || (pixelSize < MinPixelSize))
            {
                return;
            }

            // Screen offsets become cells by integer division; for example, pixelSize 10 and x 37
            // give cell 3.
            int ptX = x / pixelSize;
            int ptY = y / pixelSize;
            SKPointI p = new SKPointI(ptX, ptY);
            int index = unique.CustomCoordinates.IndexOf(p);

            // Do not allow Add or Erase on a missing node
            if (missingNodes.Contains(p))
            {
                return;
            }

            if (diagramDrawingAction == DrawAction.FreehandDraw)
            {
                // Add the new point, but avoid duplicates
                if (index < 0)
                {
                    unique.CustomCoordinates.Add(p);
                    RedrawDiagram();
                }
            }
            else if (diagramDrawingAction == DrawAction.FreehandErase)
            {
                if (index >= 0)
                {
                    unique.CustomCoordinates.RemoveAt(index);
                    RedrawDiagram();
                }
            }
        }
        /// <summary>
        /// dx and dy are the mouse travel since the press, converted to whole cells.
        /// </summary>
        private void ProcessDiagramMoveEvent(int dx, int dy)
        {
            if (pixelSize < MinPixelSize)
            {
                return;
            }

            // Division truncates toward zero, so a 15-pixel drag left with pixelSize 10 gives −1
            // cell, and a 5-pixel drag gives 0.
            int ptX = dx / pixelSize;
            int ptY = dy / pixelSize;
            SKPointI pt = new SKPointI(ptX, ptY);
            // Only repaints when the cell offset actually changes, not on every pixel of movement.
            if (!diagramMoveOffset.Equals(pt))
            {
                diagramMoveOffset = pt;
                RedrawDiagram();
            }
        }

        /// <summary>
        /// In the preview every row is editable. In a sequence, only rows without a DefaultId are,
        /// which matches the read-only note in the detail panel.
        /// </summary>
        private bool CanEdit(MotionRowNode row) => forPreview || string.IsNullOrEmpty(row.DefaultId);

        /// <summary>
        /// Returns the node only when the buffer is non-empty, exactly one row is selected, and
        /// that row is editable and Custom. Every diagram edit handler requires it.
        /// </summary>
        private MotionRowNode? GetSingleCustomRow()
        {
            if ((propOrGroup.BufferHt == 0) || (propOrGroup.BufferWi == 0))
            {
                return null;
            }

            ListView.SelectedListViewItemCollection lvis = listView1.SelectedItems;
            if (lvis.Count != 1)
            {
                return null;
            }

            // Get the custom motion row definition
            var node = lvis[0].Tag as MotionRowNode;
            if ((node is null) || (CanEdit(node) == false) || (node.Type != SubregionType.Custom))
            {
                return null;
            }

            return node;
        }

        /// <summary>
        /// Falls back to the current cursor when the erase cursor was not created.
        /// </summary>
        private void SetEraseCursor()
        {
            if (cursorErase is not null)
            {
                doubleBufferedPanel1.Cursor = cursorErase;
            }
        }

        /// <summary>
        /// Starts a gesture only for the left button, with a single editable custom row and cells
        /// of at least MinPixelSize; otherwise diagramDrawingAction stays None.
        /// </summary>
        private void DoubleBufferedPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button != MouseButtons.Left) || (GetSingleCustomRow() is null) || (pixelSize < MinPixelSize))
            {
                return;
            }

            // The press point is also the first move point, so a click with no movement gives a
            // zero-size rectangle.
            diagramMouseDownLocation = diagramMouseMoveLocation = e.Location;
            diagramDrawingAction     = SelectedDrawAction;

            // MODE CHANGE! When shift is down, the mode changes to reverse/erase
            if (Control.ModifierKeys.HasFlag(Keys.Shift))
            {
                switch (diagramDrawingAction)
                {
                    case DrawAction.FreehandDraw:
                       diagramDrawingAction = DrawAction.FreehandErase;
                        SetEraseCursor();
                        break;
                    case DrawAction.FreehandErase:
                        diagramDrawingAction = DrawAction.FreehandDraw;
                        break;
                    case DrawAction.RectangleDraw:
                        diagramDrawingAction = DrawAction.RectangleErase;
                        SetEraseCursor();
                        break;
                    case DrawAction.RectangleErase:
                        diagramDrawingAction = DrawAction.RectangleDraw;
                        break;
                }
            }

            switch (diagramDrawingAction)
            {
                case DrawAction.FreehandDraw:
                case DrawAction.FreehandErase:
                    // First node to be drawn.
                    ProcessDiagramFreehandEvent(e.X - diagramLeft, e.Y - diagramTop);
                    break;

                case DrawAction.RectangleErase:
                case DrawAction.RectangleDraw:
                    // This is special ... Nothing to do here since the rectangle is marked
                    // by the mouse down and mouse up points.
                    break;

                // The move preview starts with no offset until the mouse travels at least one
                // cell.
                case DrawAction.Move:
                    doubleBufferedPanel1.Cursor = Cursors.SizeAll;
                    diagramMoveOffset           = new SKPointI(0, 0);
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Continues the gesture set on mouse down, or with no gesture only updates the hover
        /// cursor.
        /// </summary>
        private void DoubleBufferedPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (pixelSize < MinPixelSize)
            {
                return;
            }

            diagramMouseMoveLocation = e.Location;
            switch (diagramDrawingAction)
            {
                case DrawAction.FreehandDraw:
                case DrawAction.FreehandErase:
                    ProcessDiagramFreehandEvent(e.X - diagramLeft, e.Y - diagramTop);
                    break;

                case DrawAction.RectangleErase:
                case DrawAction.RectangleDraw:
                    // The rectangle is only applied on mouse up; here it is just redrawn.
                    RedrawDiagram();
                    break;

                case DrawAction.Move:
                    // The offset is measured from the press point, not from the previous move, so
                    // it is the total travel.
                    ProcessDiagramMoveEvent(e.X - diagramMouseDownLocation.X,
                                            e.Y - diagramMouseDownLocation.Y);
                    break;

                case DrawAction.None:
                    // With no button down and the draw or rectangle tool active, the cursor
                    // follows the Shift key so the user sees erase mode before pressing.
                    bool isFreehand = (e.Button == MouseButtons.None) && ((SelectedDrawAction == DrawAction.FreehandDraw) || (SelectedDrawAction == DrawAction.RectangleDraw));
                    if (isFreehand)
                    {
                        if (Control.ModifierKeys.HasFlag(Keys.Shift) && (doubleBufferedPanel1.Cursor != cursorErase))
                        {
                            SetEraseCursor();
                        }
                        else if (!Control.ModifierKeys.HasFlag(Keys.Shift) && (doubleBufferedPanel1.Cursor == cursorErase))
                        {
                            doubleBufferedPanel1.Cursor = Cursors.Default;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends any gesture. Resetting to None also clears the rubber band and move preview on the
        /// next paint.
        /// </summary>
        private void StopDrawing()
        {
            diagramDrawingAction = DrawAction.None;
            doubleBufferedPanel1.Cursor = Cursors.Default;
            RedrawDiagram();
        }

        /// <summary>
        /// Applies the pending move offset to every cell of the row, then drops cells that leave
        /// the buffer or land on a missing node.
        /// </summary>
        private void FinishMove(MotionRowNode row)
        {
            // Update against user changes from a move
            for (int n = 0; n < row.CustomCoordinates.Count; n++)
            {
                // SKPointI is a struct, so the point is copied, offset and written back into the
                // list.
                SKPointI p = row.CustomCoordinates[n];
                p.Offset(diagramMoveOffset);
                row.CustomCoordinates[n] = p;
            }

            // Remove any coordinates that have wandered out of range.
            row.CustomCoordinates.RemoveAll(p => missingNodes.Contains(p) || (p.X < 0) || (p.X >= propOrGroup.BufferWi) || (p.Y < 0) || (p.Y >= propOrGroup.BufferHt));
        }

        /// <summary>
        /// Converts the dragged screen rectangle into the cells it fully covers, then adds or
        /// removes them according to the current action.
        /// </summary>
        private void FinishRectangle(MotionRowNode row)
        {
            int wiLeft = Math.Min(diagramMouseMoveLocation.X, diagramMouseDownLocation.X);
            int wiRight = Math.Max(diagramMouseMoveLocation.X, diagramMouseDownLocation.X);
            int htTop = Math.Min(diagramMouseMoveLocation.Y, diagramMouseDownLocation.Y);
            int htBottom = Math.Max(diagramMouseMoveLocation.Y, diagramMouseDownLocation.Y);
            // The first cell is rounded up and the last rounded down, so only cells fully inside
            // the drag count. For example, with diagramLeft 5, pixelSize 10 and a drag from x 17
            // to 48, first is (12 + 9) / 10 = 2 and last is 43 / 10 = 4, giving columns 2 and 3.
            int blockWiFirst = Math.Clamp((wiLeft - diagramLeft + pixelSize - 1) / pixelSize, 0, propOrGroup.BufferWi);
            int blockWiLast = Math.Clamp((wiRight - diagramLeft) / pixelSize, 0, propOrGroup.BufferWi);
            int blockHtFirst = Math.Clamp((htTop - diagramTop + pixelSize - 1) / pixelSize, 0, propOrGroup.BufferHt);
            int blockHtLast = Math.Clamp((htBottom - diagramTop) / pixelSize, 0, propOrGroup.BufferHt);

            // The last bound is exclusive, so a drag inside a single cell selects nothing.
            for (int lastWi = blockWiFirst; lastWi < blockWiLast; lastWi++)
            {
                for (int lastHt = blockHtFirst; lastHt < blockHtLast; lastHt++)
                {
                    SKPointI p = new SKPointI(lastWi, lastHt);
                    if (missingNodes.Contains(p))
                    {
                        // There is no node at this point
                        continue;
                    }
                    int index = row.CustomCoordinates.IndexOf(p);
                    switch (diagramDrawingAction)
                    {
                        case DrawAction.RectangleDraw:
                            if (index < 0)
                            {
                                row.CustomCoordinates.Add(p);
                            }
                            break;

                        case DrawAction.RectangleErase:
                            if (index >= 0)
                            {
                                row.CustomCoordinates.RemoveAt(index);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the panel cancels a pending rectangle or move without applying it; freehand
        /// edits already made are kept.
        /// </summary>
        private void DoubleBufferedPanel1_MouseLeave(object sender, EventArgs e)
        {
            StopDrawing();
        }

        /// <summary>
        /// Commits a rectangle or move if one is in progress and a single editable custom row is
        /// still selected, then always resets the gesture.
        /// </summary>
        private void DoubleBufferedPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            MotionRowNode? unique = GetSingleCustomRow();
            if (unique is not null)
            {
                switch (diagramDrawingAction)
                {
                    case DrawAction.RectangleDraw:
                    case DrawAction.RectangleErase:
                        FinishRectangle(unique);
                        break;
                    case DrawAction.Move:
                        FinishMove(unique);
                        break;
                }
            }
            StopDrawing();
        }

        /// <summary>
        /// Empties the selected custom row's cells after a yes or no confirmation.
        /// </summary>
        private void ToolStripButtonClearAll_Click(object sender, EventArgs e)
        {
            MotionRowNode? unique = GetSingleCustomRow();
            if (unique is null)
            {
                return;
            }

            if (FormQuestionBox.Show(this, SystemIcons.Question, "Clear All", "Are you sure you want to proceed?", "This will clear the entire drawing area.", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                logger.LogInformation("FormMotionEffectRowEdit.ToolStripButtonClearAll_Click");
                unique.CustomCoordinates.Clear();
                RedrawDiagram();
            }
        }

        /// <summary>
        /// Removes only cells listed in missingNodes; cells outside the buffer are left for the
        /// off-grid cleanup.
        /// </summary>
        private void DeleteMarksNotOnAPixelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MotionRowNode? unique = GetSingleCustomRow();
            if (unique is null)
            {
                return;
            }

            logger.LogInformation("FormMotionEffectRowEdit.DeleteMarksNotOnAPixelToolStripMenuItem_Click");
            unique.CustomCoordinates.RemoveAll(p => missingNodes.Contains(p));
            RedrawDiagram();
        }

        // Help --------------------------------------------------------------------

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic for motion effect row definitions.
            HelpFile.ShowHelpTopic(HelpFile.Topics.motion_effect_row_definition);
        }

        /// <summary>
        /// Show All changes which paint path Paint chooses, so only a repaint is needed.
        /// </summary>
        private void ToolStripCheckboxAll_Click(object sender, EventArgs e)
        {
            RedrawDiagram();
        }

        /// <summary>
        /// Moves each listed row by offset and reselects it. The indexes must be ordered so that
        /// each row moves into a place already vacated: ascending for up and descending for down.
        /// </summary>
        private void MoveRows(int[] rowIndexes, int offset)
        {
            listView1.SuspendLayout();
            foreach (int n in rowIndexes)
            {
                ListViewItem lvi = listView1.Items[n];
                listView1.Items.RemoveAt(n);
                // For example, moving selected rows 2 and 3 up handles 2 first, giving 1, then 3,
                // giving 2, so the block keeps its order.
                listView1.Items.Insert(n + offset, lvi);
            }
            // Selection is rebuilt at the new positions, which also fires the selection handlers.
            listView1.SelectedItems.Clear();
            foreach (int n in rowIndexes)
            {
                listView1.Items[n + offset].Selected = true;
            }

            listView1.ResumeLayout();
        }

        private void ToolStripButtonRowUp_Click(object sender, EventArgs e)
        {
            // Nothing moves when the first selected row is already at the top.
            var indices = listView1.SelectedIndices.OfType<int>().Select(i => i).OrderBy(i => i).ToArray();
            if ((indices.Length != 0) && (indices[0] > 0))
            {
                MoveRows(indices, -1);
            }
        }

        private void ToolStripButtonRowDown_Click(object sender, EventArgs e)
        {
            int lastIndex = listView1.Items.Count - 1;
            // Sorted descending, so indices[0] is the lowest selected row; nothing moves if it is
            // already last.
            var indices = listView1.SelectedIndices.OfType<int>().Select(i => i).OrderByDescending(i => i).ToArray();
            if ((indices.Length != 0) && (indices[0] < lastIndex))
            {
                MoveRows(indices, 1);
            }
        }

        /// <summary>
        /// Brings the prop's motion row defaults into the list: rows already linked to a default
        /// get its subsection, and the other defaults are appended as new linked rows.
        /// </summary>
        private void ToolStripButtonMergeDefaults_Click(object sender, EventArgs e)
        {
            logger.LogInformation("Merge motion row defaults: {name}, {count} rows", propOrGroup.DebugInfo, propOrGroup.MotionRowDefaults.Count);
            // Clearing the selection first hides the detail panel, so it does not show stale
            // values after nodes are updated.
            listView1.SelectedItems.Clear();

            Dictionary<string, MotionRowNode> dict = new();
            for (int n = 0; n < listView1.Items.Count; n++)
            {
                if (listView1.Items[n].Tag is MotionRowNode node)
                {
                    if (!string.IsNullOrEmpty(node.DefaultId))
                    {
                        // If two rows share a DefaultId, only the first one in list order is
                        // updated.
                        dict.TryAdd(node.DefaultId, node);
                    }
                }
            }

            int updateCnt = 0;
            int insertCnt = 0;
            foreach (MotionRowDefault mrd in propOrGroup.MotionRowDefaults)
            {
                if (dict.TryGetValue(mrd.Id, out var node))
                {
                    // Just need to replace the subsection, not the node Id or name.
                    node.UpdateFrom(mrd.Subregion, propOrGroup);
                    updateCnt++;
                }
                else
                {
                    // A null id makes the row keep the default's own id, and DefaultId links it.
                    // AppendRow returns null at maxRows, and that default is then neither added
                    // nor counted.
                    node = AppendRow(mrd, null);
                    if (node != null)
                    {
                        node.DefaultId = mrd.Id;
                        insertCnt++;
                    }
                }
            }

            List<string> msgLines = new();
            if (updateCnt > 0)
            {
                msgLines.Add("Updated " +  TextUtils.Pluralize(updateCnt, "row") + " from defaults");
            }
            if (insertCnt > 0)
            {
                msgLines.Add("Added " +  TextUtils.Pluralize(insertCnt, "row") + " from defaults");
            }

            // The message reports the update and add counts, or says nothing was merged.
            string message = (msgLines.Count > 0) ? string.Join("\n", msgLines) : "No defaults to merge";
            FlexibleMessageBox.Show(this, message, "Merge Defaults Result");
        }

        /// <summary>
        /// Mirrors the selected custom row's cells left to right.
        /// </summary>
        private void ToolStripButtonFlipH_Click(object sender, EventArgs e)
        {
            // Horizontal flip on everything
            MotionRowNode? unique = GetSingleCustomRow();
            if (unique is null)
            {
                return;
            }

            int maxX = propOrGroup.BufferWi - 1;
            for (int i = 0; i < unique.CustomCoordinates.Count; i++)
            {
                var pt = unique.CustomCoordinates[i];
                // For example, with BufferWi 20, X 3 becomes 16. Cells with X past the last column
                // would give a negative value and are left in place.
                int newX = maxX - pt.X;
                if (newX >= 0)
                {
                    unique.CustomCoordinates[i] = new SKPointI(newX, pt.Y);
                }
            }
            RedrawDiagram();
        }

        /// <summary>
        /// Mirrors the selected custom row's cells top to bottom with the same rule, using
        /// BufferHt.
        /// </summary>
        private void ToolStripButtonFlipV_Click(object sender, EventArgs e)
        {
            // Vertical flip on everything
            MotionRowNode? unique = GetSingleCustomRow();
            if (unique is null)
            {
                return;
            }

            int maxY = propOrGroup.BufferHt - 1;
            for (int i = 0; i < unique.CustomCoordinates.Count; i++)
            {
                var pt = unique.CustomCoordinates[i];
                int newY = maxY - pt.Y;
                if (newY >= 0)
                {
                    unique.CustomCoordinates[i] = new SKPointI(pt.X, newY);
                }
            }
            RedrawDiagram();
        }

        /// <summary>
        /// Reverses the order of the rows at the given ascending indexes, leaving the other rows in
        /// place.
        /// </summary>
        private void ReverseRowOrder(int[] rowIndexes)
        {
            // Requires at least two rows to do any reversal
            if (rowIndexes.Length < 2)
            {
                return;
            }

            listView1.SuspendLayout();
            listView1.SelectedItems.Clear();

            // Pairs are swapped from the outside in; with an odd count, the middle row stays. For
            // example, indexes [1, 4, 6] swap rows 1 and 6, and row 4 stays.
            int rowsToMove = rowIndexes.Length / 2;
            for (int n = 0; n < rowsToMove; n++)
            {
                int nFrom        = rowIndexes[n];
                int nTo          = rowIndexes[rowIndexes.Length - n - 1];
                ListViewItem lvi = listView1.Items[nFrom];
                ListViewItem lviTo = listView1.Items[nTo];
                // The higher index is removed first so the lower index still points at the right
                // item, and inserting at the lower index first restores both positions.
                listView1.Items.RemoveAt(nTo);
                listView1.Items.RemoveAt(nFrom);
                listView1.Items.Insert(nFrom, lviTo);
                listView1.Items.Insert(nTo, lvi);
            }

            listView1.ResumeLayout();
        }

        /// <summary>
        /// Reverses only the selected rows among themselves; non-contiguous selections keep their
        /// slots.
        /// </summary>
        private void reverseSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var indices = listView1.SelectedIndices.OfType<int>().Select(i => i).OrderBy(i => i).ToArray();
            ReverseRowOrder(indices);
        }

        /// <summary>
        /// Passes every index, so the whole list order is reversed.
        /// </summary>
        private void reverseAllRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var indices = Enumerable.Range(0, listView1.Items.Count).ToArray();
            ReverseRowOrder(indices);
        }

        /// <summary>
        /// The selected rows' nodes in list order, skipping items without a node.
        /// </summary>
        private IEnumerable<MotionRowNode> SelectedNodes => listView1.SelectedItems.OfType<ListViewItem>().Select(lvi => lvi.Tag).OfType<MotionRowNode>();

        /// <summary>
        /// Builds one new custom row from the union of the cells of at least two selected rectangle
        /// or custom rows.
        /// </summary>
        private void CreateCombinedRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing to do without more to work with
            List<MotionRowNode> selected = SelectedNodes.ToList();

            if (selected.Count < 2)
            {
                const string sEnoughRows = "Select at least 2 rows.";
                FlexibleMessageBox.Show(this, sEnoughRows, "Create Combined Row");
                return;
            }

            // Ensure there are no other types.
            if (selected.Any(r => r.Type == SubregionType.Entire))
            {
                const string sCantCombine = "All selected rows must be a subsection.";
                FlexibleMessageBox.Show(this, sCantCombine, "Create Combined Row");
                return;
            }

            // Get the new row name; reuse the dialog box.
            if (InputBox.ShowDialog("Create Combined Row", "Enter new motion row name: ", out var newName, InputBoxResultType.Text) !=
                DialogResult.OK)
            {
                return;
            }

            // A set, so cells shared by several rows appear once.
            HashSet<SKPointI> customPoints = new();
            foreach (MotionRowNode row in selected)
            {
                switch (row.Type)
                {
                    case SubregionType.Rectangle:
                    {
                        var rc = row.SubregionRect;
                        // Every cell of a rectangle is added; for example, a 2 by 2 rectangle at
                        // 0, 0 adds (0, 0), (0, 1), (1, 0) and (1, 1).
                        for (int wi = 0; wi < rc.Width; wi++)
                        {
                            for (int ht = 0; ht < rc.Height; ht++)
                            {
                                SKPointI pt = new SKPointI(rc.Left + wi, rc.Top + ht);
                                customPoints.Add(pt);
                            }
                        }
                        break;
                    }
                    case SubregionType.Custom:
                    {
                        foreach (var pt in row.CustomCoordinates)
                        {
                            customPoints.Add(pt);
                        }
                        break;
                    }
                }
            }

            // Created the same way as other new rows, so in preview mode it is also its own
            // default.
            MotionRowNode mr = new(newName, forPreview);
            mr.Type = SubregionType.Custom;
            mr.CustomCoordinates.AddRange(customPoints.ToList());
            ListViewItem lviNew = CreateItem(mr);
            listView1.SuspendLayout();
            listView1.SelectedItems.Clear();

            // Place it in the same place as AddRowWithNoSections does.
            int index = (settings.MotionRowOrder != MotionRowOrder.BackToFront) ? 0 : listView1.Items.Count;
            listView1.Items.Insert(index, lviNew);
            // Selecting the new row updates the detail panel and diagram through the selection
            // handler.
            lviNew.Selected = true;
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Cleans up a custom row: cells are clamped into the buffer, and cells on a missing node
        /// are moved to the nearest real node.
        /// </summary>
        private void MoveOffgridMarksToNearestPixel(MotionRowNode? row)
        {
            if ((row == null) || (row.Type != SubregionType.Custom))
            {
                return;
            }

            List<SKPointI> next = new();
            int wiLimit         = propOrGroup.BufferWi - 1;
            int htLimit         = propOrGroup.BufferHt - 1;

            // Get rid of missing nodes and off-grid nodes.
            foreach (SKPointI p in row.CustomCoordinates)
            {
                // Step 0: Clip to the limits.
                int clampWi = Math.Clamp(p.X, 0, wiLimit);
                int clampHt = Math.Clamp(p.Y, 0, htLimit);
                // Screen Y is flipped to buffer Y for the grid lookup and the node distances; with
                // BufferHt 20, screen row 0 is buffer row 19.
                int realHt  = propOrGroup.BufferHt - clampHt - 1;

                // Step 1: Is this valid one that doesn't need to be cleaned up?
                if (propNodeGrid[clampWi, realHt])
                {
                    next.Add(new SKPointI(clampWi, clampHt));
                    continue;
                }

                // Step 2: Find nearest node by brute force
                int nearestWi    = -1;
                int nearestHt    = -1;
                double maxDelta    = double.MaxValue;
                foreach (IPropOrGroupNode node in propOrGroup.NodeListGeneric)
                {
                    int deltaWi = clampWi - node.BufferX;
                    int deltaHt = realHt - node.BufferY;
                    double delta = Math.Sqrt(deltaWi * deltaWi + deltaHt * deltaHt);
                    if (delta < maxDelta)
                    {
                        maxDelta = delta;
                        nearestWi = node.BufferX;
                        nearestHt = node.BufferY;
                    }
                }

                // Step 3: can't find it? Skip it.
                if ((nearestWi < 0) || (nearestHt < 0))
                {
                    continue;
                }

                // Step 4: Reverse the Ht to be a valid custom coordinate
                int htNearest = propOrGroup.BufferHt - nearestHt - 1;
                next.Add(new SKPointI(nearestWi, htNearest));
            }

            row.CustomCoordinates.Clear();
            // Distinct is needed because several marks can snap to the same node.
            row.CustomCoordinates.AddRange(next.Distinct());
        }

        /// <summary>
        /// MoveOffgridMarksToNearestPixel returns at once when no single editable custom row is
        /// selected.
        /// </summary>
        private void MoveOffgridMarksToNearestPixelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var row = GetSingleCustomRow();
            MoveOffgridMarksToNearestPixel(row);
            RedrawDiagram();
        }

        /// <summary>
        /// Sets the zoom and shifts the scroll bars so that the point at the center of the view
        /// stays centered.
        /// </summary>
        private void SetZoomPower(int newZoom)
        {
            // Out-of-range requests from the zoom buttons are clamped, so the buttons can be
            // pressed past either end without effect.
            zoomPower = Math.Clamp(newZoom, 0, ZoomPowerMax);
            // Min value 1.0
            zoomFactor = Math.Pow(1.3, zoomPower);

            // "P0" shows whole percentages: 100% at power 0 and 130% at power 1.
            toolStripLabelZoom.Text = zoomFactor.ToString("P0");

            // Figure out the shift in the map.
            // Horizontal slider
            double shiftLeftPct = (Math.Min(hScrollBar1.Value, hScrollBar1.Maximum + 1 - hScrollBar1.LargeChange) + (hScrollBar1.LargeChange / 2.0)) / (hScrollBar1.Maximum + 1);
            // The page size shrinks as zoom grows; for example, with Maximum 100 and factor 1.3,
            // it becomes 77 + 1 = 78.
            hScrollBar1.LargeChange = Convert.ToInt32(hScrollBar1.Maximum / zoomFactor) + 1;
            int newLeft = Convert.ToInt32((hScrollBar1.Maximum + 1) * shiftLeftPct - (hScrollBar1.LargeChange / 2.0));
            // The new value puts the old center fraction back at the middle of the new page.
            hScrollBar1.Value = Math.Clamp(newLeft, 0, hScrollBar1.Maximum + 1);

            // Vertical slider
            double shiftTopPct = (Math.Min(vScrollBar1.Value, vScrollBar1.Maximum + 1 - vScrollBar1.LargeChange) + (vScrollBar1.LargeChange / 2.0)) / (vScrollBar1.Maximum + 1);
            vScrollBar1.LargeChange = Convert.ToInt32(vScrollBar1.Maximum / zoomFactor) + 1;
            int newTop = Convert.ToInt32((vScrollBar1.Maximum + 1) * shiftTopPct - (vScrollBar1.LargeChange / 2.0));
            vScrollBar1.Value = Math.Clamp(newTop, 0, vScrollBar1.Maximum + 1);

            RedrawDiagram();
        }

        /// <summary>
        /// Paint reads the scroll value directly, so a repaint is enough.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            RedrawDiagram();
        }

        /// <summary>
        /// Paint reads the scroll value directly, so a repaint is enough.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            RedrawDiagram();
        }

        /// <summary>
        /// SetZoomPower clamps the value at 0.
        /// </summary>
        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            SetZoomPower(zoomPower - 1);
        }

        /// <summary>
        /// SetZoomPower clamps the value at ZoomPowerMax.
        /// </summary>
        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            SetZoomPower(zoomPower + 1);
        }

        /// <summary>
        /// Loads the single selected row into the detail panel, or hides the panel otherwise.
        /// </summary>
        private void UpdateDetailEntry()
        {
            // Handlers are detached while the controls are filled, so setting their values does
            // not write back into the node or trigger repaints.
            DisconnectDetailEvents();
            motionRowDetail = (listView1.SelectedItems.Count == 1) ? listView1.SelectedItems[0] : null;
            var node = motionRowDetail?.Tag as MotionRowNode;
            if (node == null)
            {
                tableLayoutPanelRowDetail.Visible = false;
                return;
            }
            tableLayoutPanelRowDetail.Visible = true;

            bool editable = CanEdit(node);
            labelDetailReadonly.Visible = !editable;
            textBoxName.Text = node.Name;
            textBoxName.Enabled = editable;
            labelDetailName.Enabled = editable;
            // The enum value is used as the position in the DataSource list built from
            // Enum.GetValues in the constructor.
            comboBoxSubsection.SelectedIndex = (int)node.Type;
            comboBoxSubsection.Enabled = editable;
            labelDetailSubsection.Enabled = editable;
            // Values are clamped because the spin boxes throw if given a value above Maximum or
            // below Minimum.
            numericUpDownHeight.Value = Math.Clamp(node.SubregionRect.Height, 0, (int)numericUpDownHeight.Maximum);
            numericUpDownWidth.Value = Math.Clamp(node.SubregionRect.Width, 0, (int)numericUpDownWidth.Maximum);
            numericUpDownLeft.Value = Math.Clamp(node.SubregionRect.Left, 0, (int)numericUpDownLeft.Maximum);
            numericUpDownTop.Value = Math.Clamp(node.SubregionRect.Top, 0, (int)numericUpDownTop.Maximum);
            UpdateRectangleEntryVisibility();
            // Reattached only after all fields show the new row.
            ConnectDetailEvents();
        }

        /// <summary>
        /// Subscribes each handler once; the designer's original subscriptions were removed by the
        /// first call to DisconnectDetailEvents.
        /// </summary>
        private void ConnectDetailEvents()
        {
            textBoxName.TextChanged += textBoxName_TextChanged;
            comboBoxSubsection.SelectedIndexChanged += comboBoxSubsection_SelectedIndexChanged;
            numericUpDownHeight.ValueChanged += numericUpDownHeight_ValueChanged;
            numericUpDownWidth.ValueChanged += numericUpDownWidth_ValueChanged;
            numericUpDownTop.ValueChanged += numericUpDownTop_ValueChanged;
            numericUpDownLeft.ValueChanged += numericUpDownLeft_ValueChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this is safe to call at any
        /// time.
        /// </summary>
        private void DisconnectDetailEvents()
        {
            textBoxName.TextChanged -= textBoxName_TextChanged;
            comboBoxSubsection.SelectedIndexChanged -= comboBoxSubsection_SelectedIndexChanged;
            numericUpDownHeight.ValueChanged -= numericUpDownHeight_ValueChanged;
            numericUpDownWidth.ValueChanged -= numericUpDownWidth_ValueChanged;
            numericUpDownTop.ValueChanged -= numericUpDownTop_ValueChanged;
            numericUpDownLeft.ValueChanged -= numericUpDownLeft_ValueChanged;
        }

        /// <summary>
        /// The four rectangle fields are shown only for a Rectangle row, and enabled only when
        /// CanEdit allows.
        /// </summary>
        private void UpdateRectangleEntryVisibility()
        {
            // The row entry must be visible AND set to Rectangle subsection to show these.
            var node = motionRowDetail?.Tag as MotionRowNode;
            bool isVisible = (node is not null) && (node.Type == SubregionType.Rectangle);
            labelDetailHeight.Visible = isVisible;
            labelDetailWidth.Visible  = isVisible;
            labelDetailLeft.Visible   = isVisible;
            labelDetailTop.Visible    = isVisible;
            numericUpDownHeight.Visible = isVisible;
            numericUpDownWidth.Visible  = isVisible;
            numericUpDownLeft.Visible   = isVisible;
            numericUpDownTop.Visible    = isVisible;
            bool canEdit                = (node is not null) && CanEdit(node);
            labelDetailHeight.Enabled = canEdit;
            labelDetailWidth.Enabled  = canEdit;
            labelDetailLeft.Enabled   = canEdit;
            labelDetailTop.Enabled    = canEdit;
            numericUpDownHeight.Enabled = canEdit;
            numericUpDownWidth.Enabled  = canEdit;
            numericUpDownLeft.Enabled   = canEdit;
            numericUpDownTop.Enabled    = canEdit;
        }

        /// <summary>
        /// Writes the typed name into the node and refreshes the list text with its prefix.
        /// </summary>
        private void textBoxName_TextChanged(object? sender, EventArgs e)
        {
            var node = motionRowDetail?.Tag as MotionRowNode;
            if (node != null)
            {
                node.Name = textBoxName.Text;
                motionRowDetail!.Text = node.DisplayText; // pointer is not null due to above pattern match
            }
        }

        /// <summary>
        /// Changes the row type, then updates the column text, the rectangle fields, the diagram
        /// toolbar and the diagram. Switching to Custom keeps any cells the row already had.
        /// </summary>
        private void comboBoxSubsection_SelectedIndexChanged(object? sender, EventArgs e)
        {
            var node = motionRowDetail?.Tag as MotionRowNode;
            if (node != null)
            {
                node.Type = (SubregionType)comboBoxSubsection.SelectedIndex;
                motionRowDetail!.SubItems[1].Text = node.Type.ToString(); // pointer is not null due to above pattern match
                UpdateRectangleEntryVisibility();
                EnableDiagramToolbar();
                RedrawDiagram();
            }
        }

        /// <summary>
        /// Each of the four spin boxes rebuilds the whole rectangle.
        /// </summary>
        private void numericUpDownLeft_ValueChanged(object? sender, EventArgs e)
        {
            UpdateRectangle();
        }

        private void numericUpDownTop_ValueChanged(object? sender, EventArgs e)
        {
            UpdateRectangle();
        }

        private void numericUpDownWidth_ValueChanged(object? sender, EventArgs e)
        {
            UpdateRectangle();
        }

        private void numericUpDownHeight_ValueChanged(object? sender, EventArgs e)
        {
            UpdateRectangle();
        }

        /// <summary>
        /// Builds the rectangle from left, top, width and height, so changing Left moves it without
        /// changing its size.
        /// </summary>
        private void UpdateRectangle()
        {
            var node = motionRowDetail?.Tag as MotionRowNode;
            if (node != null)
            {
                int left = (int)numericUpDownLeft.Value;
                int top = (int)numericUpDownTop.Value;
                int width = (int)numericUpDownWidth.Value;
                int height = (int)numericUpDownHeight.Value;
                node.SubregionRect = SKRectI.Create(left, top, width, height);
                RedrawDiagram();
            }
        }

        /// <summary>
        /// Toolbar state and the detail panel follow the selection; a repaint shows the newly
        /// selected rows.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDiagramToolbar();
            UpdateDetailEntry();
            RedrawDiagram();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cursorErase is not null)
                {
                    LORCursors.DisposeCursor(cursorErase);
                    cursorErase = null;
                }
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gesture states. The erase variants are only reached by holding Shift when the mouse is
        /// pressed.
        /// </summary>
        private enum DrawAction
        {
            None,
            FreehandDraw,
            FreehandErase,
            RectangleDraw,
            RectangleErase,
            Move
        }
    }
}
