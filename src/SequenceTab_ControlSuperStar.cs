/*
 * Runs the SuperStar external editor for one motion row and turns its reply into a sequence
 * effect, and also supplies the menu commands that change effect intensities and add, subdivide or
 * respace timing marks on the free timing grid. For SuperStar, InsertSuperStarEffect checks and
 * confirms the selection, then CallSuperStar writes an XML request file, runs SSEdit.exe and waits
 * for it to exit. It then reads the XML response and, if every check passes, adds the effect to
 * the row. The intensity and timing commands take their time range from GetSelectionParms. The
 * intensity edits run inside one undo transaction and the grid is invalidated afterwards so it
 * repaints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.Logging;

namespace ZenriVel.Sequencer;

public sealed partial class SequenceTab_Control : IAudioPlayback, IWaveformControl
{
    /// <summary>
    /// Each menu handler here only forwards to a shared routine; the FindThenModify handlers differ
    /// only in the fixed combination of boolean flags they pass.
    /// </summary>
    private void ShimmerToolStripMenuItem_Click(object sender, EventArgs e) => ApplyChannelEffect(ChannelEffectEnum.Shimmer);
    private void ModifyExistingEffectsToolStripMenuItem_Click(object sender, EventArgs e) => ModifyEffects();
    private void MaxIntensityToolStripMenuItem_Click(object sender, EventArgs e) => FindThenModify(true, false, true, true);
    private void MinIntensityToolStripMenuItem_Click(object sender, EventArgs e) => FindThenModify(true, false, false, false);
    private void FadeDownToolStripMenuItem_Click(object sender, EventArgs e) => FindThenModify(true, false, true, false);
    private void FadeUpToolStripMenuItem_Click(object sender, EventArgs e) => FindThenModify(true, false, false, true);
    private void ModifyExistingEffectsToolStripMenuItem1_Click(object sender, EventArgs e) => FindThenModify(false, true, false, false);
    /// <summary>
    /// Returns the new effect pair, or null whenever a check fails, the user is shown an error, or
    /// SuperStar reports no usable result. A null or empty existingMovieFile means a NEW effect;
    /// otherwise the effect is MODIFY and the existing SUP data is copied under a new random name.
    /// The UI is locked for the whole external run and unlocked after the outer try/catch, so it is
    /// restored both on success and on a caught exception.
    /// </summary>
    private EffectMixParms CallSuperStar(ISeqEventCollectionEffects motionRow, int startCSec, int endCSec, string? existingMovieFile)
    {
        // Both the sequence and the row's prop or group are dereferenced throughout, so nothing
        // can proceed without them.
        if (Sequence is null || motionRow.PropOrGroup is null) return null; //sanity check

        // flag is true for a new effect; it picks the request action and decides whether an
        // existing SUP file must be copied.
        var flag = string.IsNullOrEmpty(existingMovieFile);
        var action = flag ? "NEW" : "MODIFY";
        const string caption = "SuperStar Effect - ";
        var requestType = caption + action;

        // The prop buffer is limited to 400 nodes in each direction; for example, a prop 512 nodes
        // wide is rejected here before any files are written.
        if (motionRow.PropOrGroup.BufferWi > 400)
        {
            var message = $"SuperStar supports a maximum width of {400}. However, '{motionRow.PropOrGroup.Name}' is {motionRow.PropOrGroup.BufferWi} nodes wide.";
            ShowMessage(message, requestType);
            return null;
        }

        if (motionRow.PropOrGroup.BufferHt > 400)
        {
            var message = $"SuperStar supports a maximum height of {400}. However, '{motionRow.PropOrGroup.Name}' is {motionRow.PropOrGroup.BufferHt} nodes high.";
            ShowMessage(message, requestType);
            return null;
        }

        // An unsaved sequence has no folder, and the movie and SUP files must be created beside
        // the sequence file.
        var seqFolder = Sequence.FileFolder;
        if (string.IsNullOrEmpty(seqFolder))
        {
            ShowMessage("This sequence must be saved first, before SuperStar effects can be applied.", requestType);
            return null;
        }

        // The movie gets a fresh random name on every call, so a modified effect never overwrites
        // the file used by the effect it replaces.
        var saveMovieFile = Path.Combine(seqFolder, FileUtils.SuperStarRandomName + ".avi");
        var saveSupFile = LORPath.SuperStarFileFromMovieFile(saveMovieFile);
        // Only a MODIFY copies data, so SuperStar opens with the earlier effect's content under
        // the new SUP name.
        if (!flag && saveSupFile is not null)
        {
            // If user is replacing an existing effect with this 'new' SuperStar effect, copy the SUP file instead of creating a new one.
            var sourceSupFile = LORPath.SuperStarFileFromMovieFile(existingMovieFile);
            if (!File.Exists(sourceSupFile))
            {
                logger.LogWarning("CallSuperStar: existing SUP file is missing. Movie file='{0}', SUP file={1}", existingMovieFile, sourceSupFile);
                ShowMessage("Cannot find the SuperStar file for this effect.\nTry closing the sequence without saving, then reopen it.", requestType);
                return null;
            }
            try
            {
                File.Copy(sourceSupFile, saveSupFile);
            }
            catch (Exception ex)
            {
                logger.LogWarning("CallSuperStar: error while copying SUP file '{0}'\n{1}", sourceSupFile, ex.ToString());
                ShowMessage("A problem occurred while copying the temporary SuperStar file for this effect.\n" + ex, requestType);
                return null;
            }
        }

        // Read before SuperStar runs and checked after it returns; without this capability the
        // result is rejected even if SuperStar produced data.
        var supportsIntensityEncoding = lorActivation.SupportsIntensityFiles;
        var folder = LORPath.GetDirectory(PathIds.SuperStarFolder);
        var exe = LORPath.FullPath("SSEdit.exe");
        // Returns null with no message if the SuperStar folder or editor path cannot be resolved.
        if (string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(exe)) return null;

        // Stops any playing effect, shows a wait cursor and disables the ribbon so the user cannot
        // start other commands while the external editor is open; DoEvents lets those changes
        // paint before the blocking call.
        mainForm?.StopCurrentEffect();
        var previousCursor = glControlGrid.Cursor;
        glControlGrid.Cursor = Cursors.WaitCursor;
        ribbon1.Enabled = false;
        EffectMixParms returnValue = null;
        Application.DoEvents();

        try
        {
            // Request and response use fixed names in the SuperStar folder, so each run overwrites
            // the previous request; both files are deleted once the response has been handled.
            var requestFile = Path.Combine(folder, "SuperStarRequest.xml");
            var responseFile = Path.Combine(folder, "SuperStarResponse.xml");
            var s = new XmlWriterSettings() { Indent = true };
            using (var writer = XmlWriter.Create(requestFile, s))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("SuperStarRequest");

                writer.WriteAttributeString("SequenceName", Sequence.Filepath);
                writer.WriteAttributeString("name", motionRow.PropOrGroup.Name);
                writer.WriteAttributeString("id", motionRow.PropOrGroup.Id);
                // id2 is the encoded string built by EncodeSuperStarLevel2 from the feature level
                // name and the prop name.
                writer.WriteAttributeString("id2", EncodeSuperStarLevel2(lorActivation.SuperStarFeatureLevelName, motionRow.PropOrGroup.Name));

                writer.WriteAttributeString("action", action);

                // Animation sequences have no media file, so the media attribute is written only
                // for sequences that have one.
                if (!Sequence.IsAnimation)
                {
                    writer.WriteAttributeString("media", Sequence.MediaFilename);
                }

                // forceResponse is true only for a MODIFY whose earlier movie file no longer
                // exists on disk.
                var forceResponse = !flag && !File.Exists(existingMovieFile);
                writer.WriteAttributeString("forceResponse", forceResponse.ToString());

                // Times are written in centiseconds; for example, an effect from 12.50 s to 14.00
                // s is sent as 1250 and 1400, along with the timer resolution constant.
                writer.WriteAttributeString("startCentisecond", startCSec.ToString());
                writer.WriteAttributeString("endCentisecond", endCSec.ToString());
                writer.WriteAttributeString("totalCentiseconds", Sequence.TotalCentiseconds.ToString());
                writer.WriteAttributeString("resolution", EffectConstants.TimerCSec.ToString());

                writer.WriteAttributeString("supfile", saveSupFile);

                // The row writes its own preview and layout data into the open request element,
                // and then the current timing grid is written. An empty TimingGrids element is
                // still written when no grid is selected.
                motionRow.SuperStarPreview(writer);

                var grid = CurrentTimingGrid;
                writer.WriteStartElement("TimingGrids");
                grid?.WriteXml(writer);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            // WaitForExit blocks the UI thread until the user closes SuperStar; the exit code is
            // only logged, and success is judged from the response file alone.
            using (var process = new Process())
            {
                process.StartInfo.FileName = exe;
                process.StartInfo.Arguments = "\"" + requestFile + "\"";
                logger.LogInformation("Calling: " + process.StartInfo.FileName);
                process.Start();
                process.WaitForExit();
                logger.LogInformation("Returned with code: " + process.ExitCode);

                if (File.Exists(responseFile))
                {
                    // These stay null if the response has no result element. The check on the id
                    // below then fails, because the prop id is compared with null.
                    var id = null as string;
                    var code = null as string;
                    var message = null as string;
                    var importantMessage = "There was a problem processing the response from SuperStar:\n\n";
                    var intensityFile = null as string;

                    try
                    {
                        var settings = new XmlReaderSettings();
                        using (var reader = XmlReader.Create(responseFile, settings))
                        {
                            // Scans the whole document; if several result elements appear, the
                            // attributes of the last one win.
                            while (reader.Read())
                            {
                                if (reader.IsStartElement() && reader.Name == "result")
                                {
                                    id = reader.GetAttribute("id");
                                    code = reader.GetAttribute("code");
                                    message = reader.GetAttribute("errorMessage");
                                    intensityFile = reader.GetAttribute("intensityFile");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is stored as the message, so the validation chain below
                        // is skipped and the error is shown to the user.
                        message = ex.Message;
                        LogUtils.Instance.SendErrorToLOR(logger, ex, "Processing the response from SuperStar");
                    }

                    var convertedIntensity = false;

                    // The checks run in order and stop at the first failure. The result must match
                    // the prop id, the row must have subregion data, the code must be "1",
                    // intensity encoding must be supported, and the SUP file must exist.
                    if (string.IsNullOrEmpty(message))
                    {
                        if (motionRow.PropOrGroup.Id != id) message = "Invalid prop id";
                        else if (motionRow.SizedSubregion is null) message = "No subregion info";
                        else if (code != "1") message = "Invalid result code";
                        else if (!supportsIntensityEncoding) message = "A Pro license is required to save SuperStar effects in the sequence.";
                        else if (!File.Exists(saveSupFile))
                        {
                            // Clearing the prefix makes this case show a plain notice instead of
                            // the "problem processing the response" wording.
                            importantMessage = string.Empty;
                            message = "No data received from SuperStar.";
                        }
                        else if (!string.IsNullOrWhiteSpace(intensityFile) && File.Exists(intensityFile))
                        {
                            try
                            {
                                UseWaitCursor = true;
                                var m = null as string;
                                var ok = false;
                                // Convert returns null or empty on success and an error text
                                // otherwise. It is retried up to 20 times with a 200 ms sleep
                                // after each failure, which waits at most about 4 seconds in
                                // total. DoEvents keeps the UI responsive while it waits.
                                const int maxTry = 20;
                                var converter = new IntensityFileToAvi(motionRow.PropOrGroup, motionRow.SizedSubregion, intensityFile, saveMovieFile);
                                for (var i = 0; i < maxTry && !ok; ++i)
                                {
                                    Application.DoEvents();
                                    m = converter.Convert();
                                    if (string.IsNullOrEmpty(m))
                                    {
                                        // success
                                        ok = true;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }

                                if (!ok)
                                {
                                    // After the last failed try, the converter's final error text
                                    // becomes the message shown to the user.
                                    message = m;
                                }
                                else
                                {
                                    convertedIntensity = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                message = ex.Message;
                                LogUtils.Instance.SendErrorToLOR(logger, ex, "convert SuperStar intensity file to AVI movie");
                            }
                            finally
                            {
                                UseWaitCursor = false;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(message))
                    {
                        logger.LogInformation(message);
                        ShowMessage(importantMessage + message, requestType);
                    }
                    else
                    {
                        // The effect is added with the maximum of the configured intensity range
                        // as both its start and end intensity, so it is inserted at constant full
                        // level.
                        GetIntensityRange100(out var min100, out var max100);
                        returnValue = new EffectMixParms(EffectFactory.SuperStarEffect(saveMovieFile), EffectFactory.EffectNone);
                        motionRow.Add(startCSec, endCSec, max100, max100, returnValue, true, true, true, true);

                        // The intensity cache is recalculated in the background after the row
                        // changes, and then the grid is repainted.
                        StartBackgroundCalcIntensities();

                        InvalidateGrid();

                        if (!convertedIntensity) ShowMessage("Effects received from SuperStar, but cannot be displayed in the Sequencer.", requestType);
                    }

                    File.Delete(responseFile);
                }
                else
                {
                    ShowMessage("No data received from SuperStar.", requestType);
                }

                // The request file is deleted only when no exception occurs; an exception thrown
                // before this point leaves it in the folder.
                File.Delete(requestFile);
            }
        }
        catch (Exception ex)
        {
            LogUtils.Instance.SendErrorToLOR(logger, ex, "Opening SuperStar");
            ShowMessage(ex.Message, requestType);
        }

        ribbon1.Enabled = true;
        glControlGrid.Cursor = previousCursor;
        return returnValue;
    }
    /// <summary>
    /// Builds a hex string from 12 bytes derived from two random seed bytes, the UTF-8 bytes of the
    /// machine name, user name and prop name, the seed bytes themselves, and a 16-bit checksum.
    /// Because of the random seed, each call returns a different string for the same inputs.
    /// </summary>
    private static string EncodeSuperStarLevel2(string level, string propName)
    {
        // Removes "_CCR" from the level name in any letter case. The remainder must be all digits
        // and at most three characters long, otherwise the level becomes 0. For example, "5_CCR"
        // gives 5, and "1234" gives 0 because it is too long.
        var level2 = level.Replace("_CCR", "", StringComparison.InvariantCultureIgnoreCase);
        if (!TextUtils.IsDigitsOnly(level2) || level2.Length > 3)
        {
            level2 = "0";
        }

        var licenseLevel = int.Parse(level2);
        var bytes0 = new byte[2];
        Random.Shared.NextBytes(bytes0);

        var scrambled = new List<byte>();
        // Each seed byte is rotated left by one bit per round. Over six rounds, both bytes are
        // added in each round, giving 12 bytes; for example, seed 0x81 becomes 0x03, then 0x06.
        var bit1 = bytes0[0];
        var bit2 = bytes0[1];
        for (var i = 0; i < 6; i++)
        {
            scrambled.Add(bit1);
            scrambled.Add(bit2);
            bit1 = (byte)((bit1 << 1) | (bit1 >> 7));
            bit2 = (byte)((bit2 << 1) | (bit2 >> 7));
        }

        // Appends the UTF-8 bytes of a string to the scrambled list in order.
        void fu(string key)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(key);
            for (var i = 0; i < bytes.Length; i++)
            {
                scrambled.Add(bytes[i]);
            }
        }

        fu(System.Environment.MachineName);
        fu(System.Environment.UserName);
        fu(propName);

        // Scramble the bytes with the bits of the license level, one bit per byte.
        for (var i = 0; i < scrambled.Count; i++)
        {
            // Each byte is XORed with one bit of the level, lowest bit first. With level 5 (binary
            // 101), byte 0 flips its low bit, byte 1 is unchanged and byte 2 flips. Once the
            // level's bits run out it is 0, so later bytes stay as they are.
            var bit0 = (byte)(licenseLevel & 0x01);
            scrambled[i] ^= bit0;
            // shift to the next bit
            licenseLevel >>= 1;
        }

        // The raw seed bytes are appended after the XOR pass, so they are not affected by the
        // level bits.
        scrambled.AddRange(bytes0);
        var day0 = (byte)System.DateTime.Now.Day;
        var crc = new Crc16();
        // The checksum is the CRC-16 of all bytes so far plus the current day of the month. Its
        // two bytes are appended in BitConverter's platform byte order before the whole list is
        // hex-encoded.
        var checksum = (ushort)(crc.ComputeChecksum(scrambled) + day0);
        var bytes1 = BitConverter.GetBytes(checksum);
        scrambled.AddRange(bytes1);

        var reversed = TextUtils.ByteArrayToHexString(scrambled, "", 0, 99999);
        return reversed;
    }
    /// <summary>
    /// Entry point for inserting a new SuperStar effect. The selection must cover exactly one
    /// displayed row that has motion effects and a prop or group. Up to three confirmations may be
    /// shown before CallSuperStar is called with no existing movie.
    /// </summary>
    private void InsertSuperStarEffect()
    {
        if (!GetSelectionParms(out var startCsec, out var endCsec, out var req0, out var req1)) return;
        var item = GetDisplayedItem(req0);
        if (req0 != req1 || item?.EventCollectionEffects is null || item.PropOrGroup is null)
        {
            ShowMessage("SuperStar effects must be placed on a single motion effect row", "Insert SuperStar Effect");
            return;
        }

        // Warns if any prop in the prop or group is a bundle; answering anything but Yes cancels
        // the insert.
        var firstAnimationProp = item.PropOrGroup.PropList.FirstOrDefault(p => p.IsBundle);
        if (firstAnimationProp is not null)
        {
            var message = $@"Using SuperStar on bundles of traditional strings will not produce the expected result. Prop '{firstAnimationProp.Name}' contains such a bundle.";
            var r = FormQuestionBox.Show(mainForm, SystemIcons.Question, "Insert SuperStar Effect", "Do you want to proceed?", message, MessageBoxButtons.YesNo);
            if (r != DialogResult.Yes) return;
        }

        // m holds the answer to the most recently shown confirmation. It stays true when neither
        // later dialog is shown, either because it does not apply or because the user turned it
        // off.
        var m = true;

        //---Warn user if the effect's duration is less than the super star threshold 
        const int cSecThreshold = 100;
        // The threshold is 100 cs, which is one second. For example, a 50 cs selection shows "0.50
        // seconds", unless the user has turned this warning off in the registry settings.
        var cSecDuration = endCsec - startCsec;
        if (cSecDuration < cSecThreshold && SeqRegistry.Instance.ShowAgain("ConfirmSuperStarShort"))
        {
            using var f = new FormConfirmSuperStarInsert();
            f.Message = $"You are about to create a very short SuperStar effect ({cSecDuration / 100.0:0.00} seconds). Are you sure you want to continue?";
            m = f.ShowDialog(mainForm) == DialogResult.OK;
            if (f.DontShowMessageAgain) SeqRegistry.Instance.SetDontShowAgainFlag("ConfirmSuperStarShort");
        }

        //---Warn if performing an insert operation on top of an existing SuperStar effect (because it will be lost)
        if (item.EventCollectionEffects.HasSuperStarEffect(startCsec, endCsec) && SeqRegistry.Instance.ShowAgain("ConfirmSuperStarInsert"))
        {
            using var f = new FormConfirmSuperStarInsert();
            m = f.ShowDialog(mainForm) == DialogResult.OK;
            if (f.DontShowMessageAgain) SeqRegistry.Instance.SetDontShowAgainFlag("ConfirmSuperStarInsert");
        }

        //---OK -- make the new thing
        if (m) CallSuperStar(item.EventCollectionEffects, startCsec, endCsec, null);
    }
    private void SuperStarToolStripMenuItem_Click(object sender, EventArgs e) => InsertSuperStarEffect();
    /// <summary>
    /// direction is +1 or -1. The percentage is converted to the 0–255 scale using integer
    /// division, which truncates toward zero. For example, 10% with direction -1 gives -2550/100 =
    /// -25. The last value entered is kept and offered again the next time the dialog opens.
    /// </summary>
    private void OffsetIntensity(string label, int direction)
    {
        if (Sequence is null) return;
        if (!GetSelectionParms(out var startTime, out var endTime, out _, out _)) return;

        if (InputNumber.ShowDialog($"{label} Intensity", @"How much should each effect be changed (1-99%)?", 1, 99, lastIntensityChange, false, out var val) == DialogResult.OK)
        {
            lastIntensityChange = val;
            var adjustBy = (val * direction * 255) / 100;

            logger.LogInformation("OffsetIntensity by: {0} time: {1} - {2}", adjustBy, startTime, endTime);
            try
            {
                // Wrapping the changes to every selected row in one transaction lets a single undo
                // revert all of them.
                using (Sequence.UndoRedo.StartTransaction("")) //so can undo operation!
                {
                    foreach (var row in GetSelectedRows(true, 0))
                    {
                        row.ModifyIntensity(startTime, endTime, IntensityFunction.Offset, adjustBy);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR(logger, ex, $"OffsetIntensity({label}, {direction})");
                ShowMessage($@"A problem occurred while applying the offset: {ex.Message}");
            }

            // The grid is repainted even if applying the offset threw an exception and only some
            // rows were changed.
            InvalidateGrid();
        }
    }
    private void IncreaseIntensityToolStripMenuItem_Click(object sender, EventArgs e) => OffsetIntensity("Increase", 1);
    private void DecreaseIntensityToolStripMenuItem_Click(object sender, EventArgs e) => OffsetIntensity("Decrease", -1);
    /// <summary>
    /// Converts the 1–400% input to the 0–255 scale in the same way. For example, 150% gives
    /// 150*255/100 = 382, which is passed to each selected row as the scale factor.
    /// </summary>
    private void ScaleIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Sequence is null) return;
        if (!GetSelectionParms(out var startTime, out var endTime, out _, out _)) return;

        if (InputNumber.ShowDialog("Scale Intensity", @"How much should each effect be scaled (1-400%)?", 1, 400, lastIntensityScale, false, out var val) == DialogResult.OK)
        {
            lastIntensityScale = val;
            var intensity = (val * 255) / 100;
            using (Sequence.UndoRedo.StartTransaction(""))
            {
                foreach (var row in GetSelectedRows(true, 0))
                {
                    row.ModifyIntensity(startTime, endTime, IntensityFunction.Scale, intensity);
                }
            }

            InvalidateGrid();
        }
    }
    /// <summary>
    /// Applies the given Min or Max function with a 0–255 value to every selected row in the
    /// selected time span, as one undoable step.
    /// </summary>
    private void LimitIntensity(IntensityFunction intensityFunction, int intensity255)
    {
        if (Sequence is null) return;
        if (!GetSelectionParms(out var startTime, out var endTime, out _, out _)) return;

        using (Sequence.UndoRedo.StartTransaction(""))
        {
            foreach (var row in GetSelectedRows(true, 0))
            {
                row.ModifyIntensity(startTime, endTime, intensityFunction, intensity255);
            }
        }

        InvalidateGrid();
    }
    /// <summary>
    /// Replaces the intensities in the selection on every selected row with a ramp from the start
    /// value to the end value, as one undoable step.
    /// </summary>
    private void ReplaceIntensity(int startIntensity255, int endIntensity255)
    {
        if (Sequence is null) return;
        if (!GetSelectionParms(out var startTime, out var endTime, out _, out _)) return;

        using (Sequence.UndoRedo.StartTransaction(""))
        {
            foreach (var row in GetSelectedRows(true, 0))
            {
                row.ReplaceIntensity(startTime, endTime, startIntensity255, endIntensity255);
            }
        }

        InvalidateGrid();
    }
    /// <summary>
    /// The cap and floor use the ends of the configured intensity range, which GetIntensityRange255
    /// returns already on the 0–255 scale.
    /// </summary>
    private void CapAtMaxIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GetIntensityRange255(out _, out var intensityMax255);
        LimitIntensity(IntensityFunction.Max, intensityMax255);
    }
    private void FloorAtMinIntensityToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GetIntensityRange255(out var intensityMin255, out _);
        LimitIntensity(IntensityFunction.Min, intensityMin255);
    }
    /// <summary>
    /// A fade up ramps from the range minimum to the maximum; the fade down handler below swaps the
    /// two ends.
    /// </summary>
    private void ChangeToFadeUpToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GetIntensityRange255(out var intensityMin255, out var intensityMax255);
        ReplaceIntensity(intensityMin255, intensityMax255);
    }
    private void ChangeToFadeDownToolStripMenuItem_Click(object sender, EventArgs e)
    {
        GetIntensityRange255(out var intensityMin255, out var intensityMax255);
        ReplaceIntensity(intensityMax255, intensityMin255);
    }
    /// <summary>
    /// Pixel-based props are used directly; any other single prop needs a Yes from the user first,
    /// and groups are accepted without asking.
    /// </summary>
    private void DisplayThumbnailsUsingThisPropToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var item = GetSelectedTreeItem(true);
        if (mainForm != null && item?.PropOrGroup is not null)
        {
            var ok = true;
            if (item.PropOrGroup is PropClass prop && !prop.IsRgbPixels)
            {
                var msg = $"Thumbnails are best displayed using pixel-based props. \n\nAre you sure you want to use \"{prop.Name}\" for thumbnails?";
                ok = FlexibleMessageBox.Show(mainForm, msg, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes;
            }

            if (ok) mainForm.CurrentThumbnailProp = item.PropOrGroup;
        }
        else
        {
            ShowMessage("There is not a prop or group associated with the selected item");
        }

        // Runs on every path, so the tree selection can change again whether or not a thumbnail
        // prop was set.
        canChangeSelectedTreeNode = true;
    }
    /// <summary>
    /// The input box starts with the time under the last mouse-down X position, formatted as a
    /// time. A mark is added only if the text the user enters parses.
    /// </summary>
    private void InsertTimingAtToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var cs = LORTime.FormatCSec(timeline_Control1.Pixel2Centisecond(mouseDownPosition.X));
        if (InputBox.ShowDialog("Insert New Timing", "Where should the new timing mark be placed?", cs, out var s, InputBoxResultType.TimeSpanMMSSCC) == DialogResult.OK)
            if (LORTime.TryParse(s, out var newCs))
                AddTimingMark(newCs);
    }
    /// <summary>
    /// Adds a timing mark at the left and/or right edge of the selection unless a mark already
    /// exists there. It does nothing when no free timing grid is available or when there are no new
    /// marks to add.
    /// </summary>
    private void InsertTimingAtSelection(bool leftEdge, bool rightEdge)
    {
        if (GetTimingGridFree() is not { } timingFree) return;
        GetSelectionParms(out var cs0, out var cs1, out _, out _);
        var list = new List<int>();
        if (leftEdge && !timingFree.Contains(cs0)) list.Add(cs0);
        if (rightEdge && !timingFree.Contains(cs1)) list.Add(cs1);

        if (Sequence is not null && list.Count > 0)
        {
            Sequence.AddTimingMarks(timingFree, list);
            InvalidateGrid();
        }
    }
    private void InsertTimingAtSelectionLeftToolStripMenuItem_Click(object sender, EventArgs e) => InsertTimingAtSelection(true, false);
    private void InsertTimingAtSelectionRightToolStripMenuItem_Click(object sender, EventArgs e) => InsertTimingAtSelection(false, true);
    private void InsertTimingAtSelectionBothToolStripMenuItem_Click(object sender, EventArgs e) => InsertTimingAtSelection(true, true);
    /// <summary>
    /// Places count marks evenly inside the selection, splitting it into count+1 parts and
    /// truncating each position. For example, 100–400 with count 2 gives delta 100 and marks at 200
    /// and 300. A warning is shown if the sequence accepted fewer marks than requested.
    /// </summary>
    private void InsertMultipleTimingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Sequence != null && GetTimingGridFree() is { } timingFree)
            if (GetSelectionParms(out var cs0, out var cs1, out _, out _))
                if (InputNumber.ShowDialog("Add Multiple Timings", @"How many equally spaced timings would you like to add to the selection?", 1, 1000, 1, false, out var count) == DialogResult.OK)
                {
                    var list = new List<int>();
                    var delta = (cs1 - cs0) / (double)(count + 1);
                    for (var i = 1; i <= count; i++)
                    {
                        var newCs = cs0 + (int)(delta * i);
                        list.Add(newCs);
                    }

                    if (Sequence.AddTimingMarks(timingFree, list) != list.Count) ShowMessage("One or more timing marks were not added due to inadequate spacing.", "Add Multiple Timings");
                    InvalidateGrid();
                }
    }
    /// <summary>
    /// Walks the cells from the one containing the selection start up to the selection end and adds
    /// count-1 evenly spaced marks inside each cell. For example, a cell from 0 to 300 with count 3
    /// gets marks at 100 and 200.
    /// </summary>
    private void SubdivideTimings()
    {
        if (Sequence != null && GetTimingGridFree() is { } timingFree)
            if (GetSelectionParms(out var cs0, out var cs1, out _, out _))
                if (InputNumber.ShowDialog("Subdivide Timings", @"How many cells do you want to divide each cell into?", 2, 100, 2, false, out var count) == DialogResult.OK)
                {
                    // Guards the per-cell division, since a count below 1 would give zero or a
                    // negative divisor.
                    count = Math.Max(1, count);
                    var list = new List<int>();

                    var cellStart = cs0;
                    var markIndex = SequenceClass.FindTimingIndex(timingFree, cs0);
                    int cellEnd;
                    for (; cellStart < cs1; cellStart = cellEnd)
                    {
                        ++markIndex;
                        // The end of each cell is the start of the next mark, but no later than
                        // the selection end, so the last cell is cut off at the selection end.
                        cellEnd = Math.Min(cs1, Sequence.StartCentisecond(timingFree, markIndex));
                        var delta = (cellEnd - cellStart) / (double)count;
                        for (var i = 1; i < count; i++)
                        {
                            list.Add(cellStart + (int)(delta * i));
                        }
                    }

                    if (Sequence.AddTimingMarks(timingFree, list) != list.Count)
                        FlexibleMessageBox.Show(mainForm, @"One or more timing marks were not added due to inadequate spacing.", @"Subdivide Timings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InvalidateGrid();
                }
    }
    private void SubdivideTimingsToolStripMenuItem_Click(object sender, EventArgs e) => SubdivideTimings();
    private void ShowNotOnCellBoundaries(string caption) => ShowMessage("The selection must start and end on cell boundaries", caption);
    /// <summary>
    /// Both ends of the selection must be existing timing marks. The number of cells between them
    /// sets how many marks are respaced, and the dialog suggests their current average length.
    /// Nothing happens when the end index is not after the start index.
    /// </summary>
    private void ResizeTimingsToToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Sequence is null ||
            toolStripComboBoxTimingGrid.SelectedItem is not TimingGridFree timingFree ||
            !GetSelectionParms(out var cs0, out var cs1, out var _, out var _)) return;

        var i0 = timingFree.IndexOf(cs0); //use the timings to find indices
        var i1 = timingFree.IndexOf(cs1);

        var status = i0 >= 0 && i1 >= 0;
        var num = i1 - i0;
        if (!status)
        {
            ShowNotOnCellBoundaries("Resize Timing");
            return;
        }

        if (num > 0)
        {
            var old = LORTime.FormatCSec((cs1 - cs0) / num);
            if (InputBox.ShowDialog("Resize Timing", "How long should each timing be?", old, out var newVal, InputBoxResultType.TimeSpanMMSSCC) == DialogResult.OK)
            {
                if (LORTime.TryParse(newVal, out var spacEnd))
                {
                    // The largest spacing still keeps the last respaced mark inside the cell that
                    // begins at the selection end. For example, with cs0 = 0, 4 cells and that
                    // cell ending at 1000, max = (1000-1-0)/4 = 249.
                    var max = (Sequence.EndCentisecond(timingFree, i1) - 1 - cs0) / num;
                    if (spacEnd <= 0)
                    {
                        ShowMessage("The spacing must be greater than 0", "Resize Timing");
                        return;
                    }

                    if (spacEnd > max)
                    {
                        var msg = "The spacing can be at most " + LORTime.FormatCSec(max);
                        ShowMessage(msg, "Resize Timing");
                        return;
                    }

                    Sequence.SpaceTimings(timingFree, i0, i1, spacEnd);
                    InvalidateGrid();
                }
            }
        }
    }
    /// <summary>
    /// Respaces the marks between the two selected marks to the average cell length, using integer
    /// division. For example, 0–1000 over 3 cells gives 333. At least two cells are required,
    /// because with only one there is nothing to equalise.
    /// </summary>
    private void ResizeTimingsToEqualTimesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (Sequence is null ||
            toolStripComboBoxTimingGrid.SelectedItem is not TimingGridFree timingFree ||
            !GetSelectionParms(out var cs0, out var cs1, out var _, out var _)) return;

        var i0 = timingFree.IndexOf(cs0); //use the timings to find indices
        var i1 = timingFree.IndexOf(cs1);

        var status = i0 >= 0 && i1 >= 0;
        var num = i1 - i0;
        if (!status)
        {
            ShowNotOnCellBoundaries("Resize Timing");
            return;
        }

        if (num < 2)
        {
            ShowMessage("The selection must span at least 2 cells", "Resize Timing");
            return;
        }

        var each = (cs1 - cs0) / num;
        if (each > 0)
        {
            Sequence.SpaceTimings(timingFree, i0, i1, each);
            InvalidateGrid();
        }
    }
}
