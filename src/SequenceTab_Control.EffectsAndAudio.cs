/*
 * Edits the selected time range of the sequence grid and keeps the media and the computed
 * intensity data behind it up to date. Each editing command follows the same path. It checks for a
 * sequence and a timing grid, reads the selection's times through GetSelectionParms and changes
 * the selected rows, mostly inside one undo transaction. It then calls InvalidateGrid,
 * StartBackgroundCalcIntensities and usually PlaySelectedEffect. StartBackgroundCalcIntensities
 * guards on Sequence.IntensityDataState and runs BackgroundCalc on a worker thread, which
 * recalculates items in parallel until none need it. LoadAudioInBackground reads the media off the
 * UI thread, then on the UI thread rebuilds the media window, places the audio, starts any pending
 * audio wizard and the first intensity pass.
 */
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.TreeViewAdv;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.MediaPlayer;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;
using SkiaSharp;
using System.Drawing.Imaging;
using System.Windows.Forms;
using static ZenriVel.Sequence.EffectMixParms;

namespace ZenriVel.Sequencer
{
	public sealed partial class SequenceTab_Control : LORDockContent, IAudioPlayback, IWaveformControl
	{
		/// <summary>
		/// Add (or delete) an effect with the given parameters to the selection.
		/// </summary>
		private void AddEffect(ChannelEffectEnum channelEffect, EffectMixParms effectMixParms, int startIntensity, int endIntensity, bool srcForeground = true, bool srcBackground = true, bool destForeground = true, bool destBackground = true)
		{
			// CheckTimelineAndSelection yields the timing grid in use; a null result means there
			// is nothing to edit.
			if (Sequence == null || mainForm == null || CheckTimelineAndSelection() == null)
			{
				return;
			}

			GetSelectionParms(out int startTime, out int endTime, out int startPosition, out int endPosition);
			// The start and end colours are swapped when the selection's start time lies after its
			// end time, so the colour gradient follows the direction of the selection.
			bool reverseColors = selectStartTime > selectEndTime;
			// Materialised once, because the rows are scanned for motion rows before the edit loop
			// runs.
			var selectedChannels = GetSelectedRows().ToArray();

			logger.LogInformation("AddEffect() t0={0} t1={1} p0={2} p2={3} i0={4} i1={5}", startTime, endTime, startPosition, endPosition, startIntensity, endIntensity);
			// Playback is stopped before any row is changed.
			mainForm.StopPlayback(false);

			if (SequenceUtils.IsOff(startIntensity) && SequenceUtils.IsOff(endIntensity) && srcBackground && destForeground)
			{
				// If the start and end intensities are zero, and we're adding with source background, destination foreground,
				// then this is really a delete operation as delete does not have the image or source background parameters
				using var t2 = Sequence.UndoRedo.StartTransaction("");

				// The delete path ignores channelEffect and effectMixParms; every selected row
				// kind, including loop rows, just has the range cleared.
				foreach (var sequence in selectedChannels)
				{
					sequence.Delete(startTime, endTime);
				}
			}
			else
			{
				// A motion row in the selection without motion-effect licensing aborts the whole
				// add, so the other selected rows are left unchanged too.
				if (selectedChannels.OfType<ISeqEventCollectionEffects>().Any() && !LicenseSupportsMotionEffects())
				{
					return;
				}

				int startArgb;
				// A negative intensity is taken as a ready-made ARGB value; the intensity passed
				// on becomes 0 when that value is off and SequenceClass.MaxIntensity otherwise.
				if (startIntensity < 0)
				{
					// GetARGB always sets alpha to 255, so any ARGB it packs has its top bit set
					// and is negative as an int. A negative intensity can therefore carry a
					// finished colour.
					startArgb = startIntensity;
					startIntensity = SequenceUtils.IsOff(startArgb) ? 0 : SequenceClass.MaxIntensity;
				}
				else
				{
					// The colour is forced opaque and then scaled by the intensity; with
					// reverseColors the start takes EndColor.
					startArgb = GetARGB((reverseColors ? EndColor : StartColor).ToOpaque(), channelEffect, startIntensity);
				}

				int endArgb;
				if (endIntensity < 0)
				{
					endArgb = endIntensity;
					endIntensity = SequenceUtils.IsOff(endArgb) ? 0 : SequenceClass.MaxIntensity;
				}
				else
				{
					endArgb = GetARGB((reverseColors ? StartColor : EndColor).ToOpaque(), channelEffect, endIntensity);
				}
				
				// One transaction for all rows, so a single undo reverts the whole add.
				using var t1 = Sequence.UndoRedo.StartTransaction("");

				// lastItemProp and lastRGB remember the last row that received the edit, so that
				// related rows that follow are not edited twice.
				SequenceItemProp lastItemProp = null;
				SeqEventCollectionChannel lastRGB = null;
				foreach (var seqRow in selectedChannels)
				{
					// Effect rows are left untouched when no effect mix is given.
					if (seqRow is ISeqEventCollectionEffects rowEffects && effectMixParms != null)
					{
						// If there are multiple rows in the preview item, apply only one
						if (rowEffects.Subregion.Type != SubregionType.NONE)
						{
							// A row tied to a subregion gets its own copy of the effect.
							rowEffects.Add(startTime, endTime, startIntensity, endIntensity, effectMixParms, srcForeground, srcBackground, destForeground, destBackground);
						}
						else if (rowEffects.SeqItemProp != lastItemProp)
						{
							// Rows of one prop without a subregion get the effect once. Only the
							// prop of the last such add is compared, so the check works on rows
							// that follow one another.
							rowEffects.Add(startTime, endTime, startIntensity, endIntensity, effectMixParms, srcForeground, srcBackground, destForeground, destBackground);
							lastItemProp = rowEffects.SeqItemProp;
						}
					}
					else if (seqRow is SeqEventCollectionChannel rowRgb && channelEffect != ChannelEffectEnum.CHASE)
					{
						if (rowRgb.IsRgbChannel)
						{
							// RGB rows take the packed colours rather than intensities.
							rowRgb.Add(startTime, endTime, startArgb, endArgb, channelEffect, srcForeground, srcBackground, destForeground, destBackground);
							lastRGB = rowRgb;
						}
						else if (lastRGB == null || !rowRgb.Id.StartsWith(lastRGB.Id))
						{
							// A plain channel whose Id starts with the last RGB row's Id is
							// skipped; others get the plain intensity fade.
							rowRgb.Add(startTime, endTime, startIntensity, endIntensity, channelEffect, srcForeground, srcBackground, destForeground, destBackground);
						}
					}
					else if (seqRow is SeqEventCollectionLoops row)
					{
						// This check sees intensities after the ARGB conversion above, so an off
						// colour also counts as 0 here and deletes the loop range.
						if (startIntensity == 0 && endIntensity == 0)
						{
							row.Delete(startTime, endTime);
						}
						else if (Sequence.LoopChannels != null)
						{
							if (Sequence.LoopChannels.CanAddEffect(row.Index, startTime, endTime))
							{
								// A loop is always added at full intensity with LoopEffect(1),
								// whatever effect and levels were chosen, and only where
								// LoopChannels reports no conflict.
								row.Add(startTime, endTime, SequenceClass.MaxIntensity, SequenceClass.MaxIntensity, new LoopEffect(1), true, true, true, true);
							}
							else
							{
								ShowMessage("Cannot add loop: new loop would conflict with an existing loop");
							}
						}
					}
				}
			}

			// Runs after both the delete and the add paths so the grid, the intensity data and the
			// preview all reflect the edit.
			InvalidateGrid();
			StartBackgroundCalcIntensities();
			PlaySelectedEffect();
		}

		/// <summary>
		/// Adds the current tool's effect to the selection at fixed levels: startMax/endMax (the
		/// first two flags) put the start and the end at the top of the intensity range, so both
		/// false is Min, both true is Max and one of each a fade. The four other flags are AddEffect's
		/// source/destination foreground/background flags (the Background menu leaves out the
		/// destination foreground).
		/// </summary>
		private async void AddCurrentEffect(bool rightToLeft, bool backwardDrag, bool overlayPreview, bool doConfirm, bool preview, bool addGap)
		{
			// Nothing is added while the effect dialog is open.
			if (Sequence == null || mainForm == null || mainForm.EffectDialogVisible || CheckTimelineAndSelection() == null)
			{
				return;
			}

			CurrentEffect currentEffect = await GetCurrentEffectAsync();
			// rightToLeft and backwardDrag choose Max or Min for the start and the end. The last
			// four flags are passed in order as AddEffect's srcForeground, srcBackground,
			// destForeground and destBackground.
			int startIntensity = rightToLeft ? currentEffect.MaxIntensity : currentEffect.MinIntensity;
			int endIntensity = backwardDrag ? currentEffect.MaxIntensity : currentEffect.MinIntensity;
			AddEffect(currentEffect.ChannelEffect, currentEffect.EffectMixParms, startIntensity, endIntensity, overlayPreview, doConfirm, preview, addGap);
		}

		/// <summary>
		/// "Off": the effects inside the selected time range are removed from every selected row.
		/// </summary>
		private void DeleteEffects()
		{
			// Unlike AddEffect, a false result from GetSelectionParms also aborts here.
			if (Sequence == null || mainForm == null || CheckTimelineAndSelection() == null ||
			    !GetSelectionParms(out int startTime, out int endTime, out _, out _))
			{
				return;
			}

			mainForm.StopPlayback(false);
			using (Sequence.UndoRedo.StartTransaction(""))
			{
				foreach (var row in GetSelectedRows(true))
				{
					row.Delete(startTime, endTime);
				}
			}

			// No PlaySelectedEffect follows a delete, only a redraw and a recalculation.
			InvalidateGrid();
			StartBackgroundCalcIntensities();
		}

		/// <summary>
		/// Packs a colour, scaled by the intensity, into an opaque ARGB value for RGB rows. DMX
		/// levels are scaled against the DMX spinners' full scale, the others against the percent
		/// spinners'.
		/// </summary>
		private int GetARGB(SKColor color, ChannelEffectEnum channelEffect, int intensity)
		{
			// The full scale is the Maximum of the DMX spinner for DMX effects and of the percent
			// spinner for all others.
			int fullScale = channelEffect == ChannelEffectEnum.DmxEnumType
				? (int)toolStripNumericUpDownDmx1.Maximum
				: (int)toolStripNumericUpDown1.Maximum;
			int level = Math.Clamp(intensity, 0, fullScale);
			// Rounds to the nearest step: with fullScale 100 and level 50, a channel of 255 gives
			// (12750 + 50) / 100 = 128.
			byte Scale(byte c) => (byte)((c * level + fullScale / 2) / fullScale);
			// Packed as an unsigned ARGB and reinterpreted as int without overflow checking. With
			// alpha fixed at 255 the result is always negative, which AddEffect relies on.
			return unchecked((int)(uint)new SKColor(Scale(color.Red), Scale(color.Green), Scale(color.Blue), 255));
		}

		private void FillEffect()
		{
			logger.LogInformation("FillEffect()");

			if (Sequence == null || CheckTimelineAndSelection() == null)
			{
				return;
			}

			GetSelectionParms(out int startTime, out int endTime, out _, out _);

			bool ok = false;

			// ok collects whether any row filled anything. A row that is both a channel and an
			// effects row has both Fill calls made.
			using (var t = Sequence.UndoRedo.StartTransaction(""))
			{
				foreach (var row in GetSelectedRows())
				{
					if (row is SeqEventCollectionChannel seqChannel)
					{
						ok |= seqChannel.Fill(startTime, endTime);
					}

					if (row is ISeqEventCollectionEffects seqEffect)
					{
						ok |= seqEffect.Fill(startTime, endTime);
					}
				}
			}

			// The message appears only when no row filled anything; the grid is refreshed either
			// way.
			if (!ok)
			{
				FlexibleMessageBox.Show(mainForm, "Nothing to fill", "Fill Tool");
			}

			InvalidateGrid();
			StartBackgroundCalcIntensities();
			PlaySelectedEffect();
		}

		private void CreateChase(bool promptUser)
		{
			if (Sequence == null || CheckTimelineAndSelection() == null)
			{
				return;
			}

			var selectedRows = GetSelectedRows().ToList();
			// A chase needs at least two rows to run across.
			if (selectedRows.Count < 2)
			{
				ShowMessage("When applying the chase effect, you must select more than one row.", "Chase Tool");
				return;
			}

			if (SelectionIsBottomUp)
			{
				// Reversing changes which row becomes firstSeqRow and the order in which the rows
				// are handed to the chase.
				selectedRows.Reverse();
			}

			var firstSeqRow = selectedRows[0];
			var firstRowEffects = firstSeqRow as ISeqEventCollectionEffects;
			bool chaseByProp = false;
			// PartialM chases by prop only when the first row is an effects row without a
			// subregion. ByEffect always chases by prop, and any other type chases by row.
			switch (Sequence.ChaseType)
			{
				case ChaseType.PartialM: chaseByProp = firstRowEffects != null && firstRowEffects.Subregion.Type == SubregionType.NONE; break;
				case ChaseType.ByEffect: chaseByProp = true; break;
			}

			// The sequence's stored settings are the defaults; the dialog may override them for
			// this run only.
			var clearChaseArea = Sequence.ChaseClearFirst;
			var chaseSameRowType = Sequence.ChaseSameRowType;

			GetSelectionParms(out var startTime, out var endTime, out _, out _);

			bool userCanceled = false;
			if (promptUser)
			{
				using var form = new FormChaseCustom();

				form.ChaseByProp = chaseByProp;
				form.ClearChaseArea = clearChaseArea;
				form.ChaseSameRowType = chaseSameRowType;
				if (form.ShowDialog(mainForm) == DialogResult.OK)
				{
					chaseByProp = form.ChaseByProp;
					clearChaseArea = form.ClearChaseArea;
					chaseSameRowType = form.ChaseSameRowType;
				}
				else
				{
					// Cancelling the dialog leaves the sequence untouched.
					userCanceled = true;
				}
			}

			if (userCanceled)
			{
				return;
			}

			List<ISeqEventCollection> applicableRows;
			if (chaseSameRowType)
			{
				// filter applicable rows to only those of the same type as the first selected row.
				applicableRows = new List<ISeqEventCollection>();

				// The kind of the first row decides the filter. If it matches none of the three
				// kinds, no rows are passed on.
				if (firstRowEffects != null)
				{
					// effect row
					applicableRows.AddRange(selectedRows.OfType<ISeqEventCollectionEffects>());
				}
				else if (firstSeqRow.IsRgbChannel)
				{
					// RGB row
					applicableRows.AddRange(selectedRows.OfType<SeqEventCollectionChannel>().Where(ch => ch.IsRgbChannel));
				}
				else if (firstSeqRow is SeqEventCollectionChannel)
				{
					// Intensity row
					applicableRows.AddRange(selectedRows.OfType<SeqEventCollectionChannel>().Where(ch => !ch.IsRgbChannel));
				}
			}
			else
			{
				applicableRows = selectedRows;
			}

			// Either chase returns a text of problems; an empty or null text means success. The
			// grid is refreshed in both cases.
			string errors = chaseByProp ?
				Sequence.ChaseByProp(applicableRows, startTime, endTime, clearChaseArea) :
				Sequence.ChaseByRow(applicableRows, firstSeqRow, startTime, endTime, clearChaseArea);

			if (!string.IsNullOrEmpty(errors))
			{
				ShowMessage(errors, "Chase Tool");
			}

			InvalidateGrid();
			StartBackgroundCalcIntensities();
			PlaySelectedEffect();
		}

		private void ApplyChannelEffect(ChannelEffectEnum effect)
		{
			logger.LogInformation("ApplyChannelEffect()");

			// Chase and motion have their own paths and are rejected here.
			if (Sequence == null || CheckTimelineAndSelection() == null || effect is ChannelEffectEnum.CHASE or ChannelEffectEnum.MOTION)
			{
				return;
			}

			// Without intensity-file support, effects rows are skipped without a message while
			// channel rows are still changed.
			bool motionEffectsOk = lorActivation.SupportsIntensityFiles;
			var changedRows = GetSelectedRows().ToArray();

			GetSelectionParms(out var startTime, out var endTime, out var ignoredStart, out var ignoredEnd);
			// Only the second value of the range is used; ignoredEnd is reused as a throwaway.
			GetIntensityRange100(out ignoredEnd, out var fullIntensity);

			var color = StartColor;
			var endColor = EndColor;
			// The full intensity as a fraction: 50 gives 0.5, which is passed to DarkenOpaque for
			// both colours.
			var brightnessIncrease = fullIntensity / 100.0;
			var argbColor = color.DarkenOpaque(brightnessIncrease).ToArgb32();
			var argbEndColor = endColor.DarkenOpaque(brightnessIncrease).ToArgb32();

			using var t = Sequence.UndoRedo.StartTransaction("");

			foreach (var seqRow in changedRows)
			{
				if (seqRow is SeqEventCollectionChannel seqChannel)
				{
					if (seqChannel.IsRgbChannel)
					{
						// Start and end use the same level, so the change between them comes only
						// from the two colours; intensity rows get a flat level.
						seqChannel.Add(startTime, endTime, argbColor, argbEndColor, effect);
					}
					else
					{
						seqChannel.Add(startTime, endTime, fullIntensity, fullIntensity, effect);
					}
				}
				else if (seqRow is ISeqEventCollectionEffects seqEffect && motionEffectsOk)
				{
					// Effects that have no mix equivalent convert to null and leave the row
					// unchanged.
					var effectMixParms = EffectMixParms.ConvertChannelEffect(effect, color, endColor);
					if (effectMixParms != null)
					{
						seqEffect.Add(startTime, endTime, fullIntensity, fullIntensity, effectMixParms);
					}
				}
			}

			InvalidateGrid();
			StartBackgroundCalcIntensities();
			PlaySelectedEffect();
		}

		private async void FadeEachCell(bool startMax, bool endMax)
		{
			logger.LogInformation("FadeEachCell()");

			var timingGrid = CheckTimelineAndSelection();
			if (Sequence == null || timingGrid == null)
			{
				return;
			}

			if (!GetSelectionParms(out var startTime, out var endTime, out _, out _))
			{
				return;
			}

			// Levels come from the current tool's Min and Max. The colours are used as set, with
			// no opaque step and no swap for a reversed selection.
			var effect = await GetCurrentEffectAsync();
			int startIntensity = startMax ? effect.MaxIntensity : effect.MinIntensity;
			int endIntensity = endMax ? effect.MaxIntensity : effect.MinIntensity;
			int startArgb = GetARGB(StartColor, effect.ChannelEffect, startIntensity);
			int endArgb = GetARGB(EndColor, effect.ChannelEffect, endIntensity);

			// Splitting starts at the timing mark found for startTime. Each pass adds one segment
			// from time to that mark's end, clamped to endTime, and the next segment starts where
			// that one ended.
			int currentMarkIndex = SequenceClass.FindTimingIndex(timingGrid, startTime);
			int markCount = Sequence.TimingMarkCount(timingGrid);

			using (var undoTransaction = Sequence.UndoRedo.StartTransaction(""))
			{
				foreach (var row in GetSelectedRows())
				{
					if (row is ISeqEventCollectionEffects rowEffect && effect.EffectMixParms != null)
					{
						// For example, with marks ending at 20, 30, 40 and 50 and a selection of
						// 15 to 42, the segments are 15–20, 20–30, 30–40 and 40–42. The loop also
						// stops after the last mark, so time past it gets no segment.
						for (int time = startTime, markIndex = currentMarkIndex, endCentisecond; time < endTime && markIndex < markCount; markIndex++, time = endCentisecond)
						{
							endCentisecond = Math.Min(endTime, Sequence.EndCentisecond(timingGrid, markIndex));
							rowEffect.Add(time, endCentisecond, startIntensity, endIntensity, effect.EffectMixParms);
						}
					}

					if (row is SeqEventCollectionChannel rowChannel && effect.ChannelEffect != ChannelEffectEnum.CHASE)
					{
						if (rowChannel.IsRgbChannel)
						{
							for (int time = startTime, markIndex = currentMarkIndex, endCentisecond; time < endTime && markIndex < markCount; markIndex++, time = endCentisecond)
							{
								endCentisecond = Math.Min(endTime, Sequence.EndCentisecond(timingGrid, markIndex));
								rowChannel.Add(time, endCentisecond, startArgb, endArgb, effect.ChannelEffect);
							}
						}
						else
						{
							for (int time = startTime, markIndex = currentMarkIndex, endCentisecond; time < endTime && markIndex < markCount; markIndex++, time = endCentisecond)
							{
								endCentisecond = Math.Min(endTime, Sequence.EndCentisecond(timingGrid, markIndex));
								rowChannel.Add(time, endCentisecond, startIntensity, endIntensity, effect.ChannelEffect);
							}
						}
					}
				}
			}

			InvalidateGrid();
			StartBackgroundCalcIntensities();
			PlaySelectedEffect();
		}

		private void FadeDownEachCellToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each cell fades from Max at its start to Min at its end.
			FadeEachCell(true, false);
		}

		private void FadeUpEachCellToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each cell rises from Min to Max.
			FadeEachCell(false, true);
		}

		private void AddNewFixedGridToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Sequence == null)
			{
				return;
			}

			const int MaxSpacingInCentiseconds = 6000;
			// The spacing is capped at 6000 centiseconds and kept below the sequence's length.
			int maxSpacing = Math.Min(MaxSpacingInCentiseconds, Sequence.TotalCentiseconds - 1);
			string spacingText;
			if (InputBox.ShowDialog("Add New Fixed Timing Grid", "How much time should be between timings?", "0.10", out spacingText) == DialogResult.OK)
			{
				// try parsing the value as LOR time
				if (!LORTime.TryParse(spacingText, out int spacing) || spacing < 1 || spacing > maxSpacing)
				{
					var message = $"Invalid value for fixed grid spacing. Expected a value between {0.01f:0.00} and {maxSpacing / 100f:0.00}.";
					ShowMessage(message, "Add New Fixed Timing Grid");
					return;
				}

				TimingGridFixed newTiming = new TimingGridFixed { Spacing = spacing };
				// The grid is named after the text exactly as typed.
				newTiming.Name = "Fixed " + spacingText;

				AddTimingGrid(newTiming);
			}
		}

		private void AddNewFreeformGridToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Sequence == null)
			{
				return;
			}

			using var form = new FormNewFreeformGrid();
			// Suggests a name that no other grid has yet.
			form.GridName = Sequence.TimingGridUniqueName("Freeform");
			if (form.ShowDialog(mainForm) != DialogResult.OK)
			{
				return;
			}

			var timing = new TimingGridFree
			{
				Name = form.GridName
			};

			// The three creation modes exclude one another. If none applies, an empty grid is
			// still added.
			if (form.CreateEventsDisplayed)
			{
				foreach (TreeNodeAdv node in treeView0.RowMap)
				{
					// Marks are taken from the rows currently shown in both tree views; a node
					// with no displayed item passes a null collection.
					timing.AddMarksFromEventCollection(GetDisplayedItem(node)?.EventCollection);
				}

				foreach (TreeNodeAdv node in treeView1.RowMap)
				{
					timing.AddMarksFromEventCollection(GetDisplayedItem(node)?.EventCollection);
				}
			}
			else if (form.CreateEventsAll(out bool audio, out bool prop, out bool motion))
			{
				if (audio)
				{
					// audio
					foreach (var sc in Sequence.BeatChannels.Channels)
					{
						timing.AddMarksFromEventCollection(sc);
					}
				}

				// all props/channels/motion
				foreach (var item in Sequence.PreviewItems)
				{
					if (motion)
					{
						foreach (var row in item.MotionRows)
						{
							timing.AddMarksFromEventCollection(row);
						}
					}

					if (prop)
					{
						foreach (var ch in item.Channels)
						{
							timing.AddMarksFromEventCollection(ch);
						}
					}
				}
			}
			else if (form.CreateAtIntervals(out int spacing))
			{
				// Marks are placed at 0, spacing, 2·spacing and so on, up to but not including the
				// sequence's total length.
				for (int time = 0; time < Sequence.TotalCentiseconds; time += spacing)
				{
					timing.AddTimingMark(time);
				}
			}

			AddTimingGrid(timing);
		}

		private async void StartBackgroundCalcIntensities()
		{
			if (Sequence == null)
			{
				return;
			}

			if (PlayState != PlayStateEnum.Stopped)
			{
				// Playback and any running effect preview are stopped before the data they read is
				// recomputed.
				StopLocalPlayback(false);
			}
			mainForm?.StopCurrentEffect();

			var state = Sequence.IntensityDataState;
			if (state == IntensityDataStateEnum.BUSY ||
				state == IntensityDataStateEnum.DATA_CLEARED ||
				state == IntensityDataStateEnum.ERROR_OCCURRED)
			{
				// already busy, already scanned, or error occurred, do not scan
				return;
			}

			// Set on the UI thread before the worker starts, so a second call while this one runs
			// returns at the guard above.
			Sequence.IntensityDataState = IntensityDataStateEnum.BUSY;

			try
			{
				
				var errorList = new List<string>(); // NOTE - this list is not thread-safe, synchronize access.
				// The worker adds to errorList only after Parallel.ForEach has finished, so it is
				// never written from two threads at once. Code after the await resumes on the
				// captured context.
				await Task.Run(() => BackgroundCalc(errorList));

				// even if we can't cancel this operation, check to make sure the sequence is still loaded
				// as we may be in a different state (e.g. like the editor was closed while this was still running)
				var sequence = Sequence;
				if (sequence != null)
				{
					if (errorList.Count != 0)
					{
						logger.LogWarning("BackgroundCalc: error count={0}", errorList.Count);
						// ERROR_OCCURRED keeps this method from scanning again until the state is
						// changed elsewhere.
						sequence.IntensityDataState = IntensityDataStateEnum.ERROR_OCCURRED;
						logger.LogInformation("BackgroundCalc: IntensityDataState updated");

						foreach (SequenceItemProp propItem in sequence.PreviewItems)
						{
							propItem.ClearIntensityData();
						}
						logger.LogInformation("BackgroundCalc: IntensityData cleared");

						string message = "A problem occurred while calculating intensity data.\n" +
							"Please save your sequence and exit the program.\n\n" +
							string.Join("\n", errorList.Distinct());

						ShowMessage(message);
						logger.LogInformation("BackgroundCalc: error processing finished");
					}
					else
					{
						sequence.IntensityDataState = IntensityDataStateEnum.READY;
					}
				}
			}
			catch (Exception ex)
			{
				// Sequence is checked again here, as the editor may have closed.
				if (Sequence != null) Sequence.IntensityDataState = IntensityDataStateEnum.ERROR_OCCURRED;
				// This catch takes exceptions raised outside the per-item calculation, such as
				// from ItemsNeedingRecalc or the image cache.
				LogUtils.Instance.SendErrorToLOR(logger, ex, nameof(StartBackgroundCalcIntensities));

				string message = "A problem occurred while calculating intensity data:\n\n" + ex.Message;
				ShowMessage(message);
			}
		}

		private void BackgroundCalc(List<string> errorList)
		{
			if (Sequence == null)
			{
				return;
			}

			bool cancel = false;
			// Loops until no item needs recalculation, an error was recorded, or a pass was
			// cancelled. Items edited during a pass show up in the next query.
			List<SequenceItemChannels> sequenceList = Sequence.ItemsNeedingRecalc();
			while (sequenceList.Count > 0 && errorList.Count == 0 && !cancel)
			{
				ThreadPool.GetAvailableThreads(out int nAvailableTasks, out _);
				logger.LogInformation("BackgroundCalc() task count={TaskCount} available threads={ThreadCount}", sequenceList.Count, nAvailableTasks);

				// make sure image cache has been validated before running these tasks so that it does not execute on multiple threads
				Global.ImageCache.Validate();

				var startTime = DateTime.UtcNow;

				// Held in a field for the length of one pass, so other code can cancel the running
				// calculation through it.
				intensityCalculationSource = new CancellationTokenSource();
				var token = intensityCalculationSource.Token;

				try
				{
					Parallel.ForEach(System.Collections.Concurrent.Partitioner.Create(sequenceList), sequenceItem =>
					{
						sequenceItem.CalculateIntensityValues(null, 0, 0, token);
					});
				}
				catch (AggregateException aex)
				{
					// Exceptions from a cancelled pass are not recorded as errors.
					if (!intensityCalculationSource.IsCancellationRequested)
					{
						foreach (Exception ex in aex.Flatten().InnerExceptions)
						{
							errorList.Add(ex.Message);
							LogUtils.Instance.SendErrorToLOR(logger, ex, nameof(BackgroundCalc));
						}
					}
				}

				var duration = DateTime.UtcNow - startTime;
				logger.LogInformation("BackgroundCalc() completed {TaskCount} tasks in {time}", sequenceList.Count, duration.ToString());

				// Get a list of any MR tracks that were changed while this was calculating.
				// if one was changed, we'll need to recalc it.
				sequenceList = Sequence.ItemsNeedingRecalc();

				// A cancelled pass ends the loop even if items still need work.
				cancel = intensityCalculationSource.IsCancellationRequested;

				// The source is disposed and cleared after every pass, so the field is null
				// between runs.
				intensityCalculationSource.Dispose();
				intensityCalculationSource = null;
			}
		}

		private void ShowMessage(string message, string? caption = null)
		{
			// May be called off the UI thread, so the call is re-sent to it with Invoke. A null
			// caption falls back to the product name.
			if (InvokeRequired)
			{
				Invoke(new Action<string, string>(ShowMessage), message, caption);
				return;
			}
			FlexibleMessageBox.Show(mainForm, message, caption ?? Application.ProductName);
		}

		private void LoadMediaPlayerAndStartAudioWizard(string filename)
		{
			if (Sequence == null || mediaWindow == null)
			{
				return;
			}

			// The failure handler is attached before opening, so a failure during the open is
			// reported.
			mediaWindow.MediaFailed += MediaWindow_MediaFailed;
			mediaWindow.OpenMediaFile(filename);
			// CENTISECONDS and NONE start no wizard. The others clear the wait cursor first,
			// because the wizard window opens next.
			switch (initAudioWizard)
			{
				case AudioWizards.CENTISECONDS:
					break;
				case AudioWizards.BEAT_WIZARD:
					UseWaitCursor = false;
					AudioWizardBeats();
					break;
				case AudioWizards.MIDI_WIZARD:
					UseWaitCursor = false;
					AudioWizardMidi();
					break;
				case AudioWizards.TAPPER_WIZARD:
					UseWaitCursor = false;
					AudioWizardTapper();
					break;
				case AudioWizards.VU_WIZARD:
					UseWaitCursor = false;
					AudioWizardVu();
					break;
			}
		}

		private void MediaWindow_MediaFailed(object sender, MediaFailedEventArgs e)
		{
			var filepath = e.MediaFilepath;
			// Without a path there is nothing to reopen, so the error is only shown.
			if (string.IsNullOrEmpty(filepath))
			{
				var message = $"A problem occurred with the media file:\n\n{e.ErrorException.Message}";
				MessageBox.Show(mainForm, message, Application.ProductName);
				return;
			}

			var prompt = $"A problem occurred with the media file:\n\n{filepath}\n\n" +
				$"{e.ErrorException.Message}\n\n" +
				"Try to recover by reopening the media file?";

			if (MessageBox.Show(mainForm, prompt, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			// The old window is unhooked and disposed before a new one is made.
			DisposeMediaWindow();

			var success = false;
			mediaWindow = mainForm?.CreateMediaWindow();
			if (mediaWindow != null)
			{
				mediaWindow.OpenMediaFile(filepath);
				success = mediaWindow.HasMediaFile;
				// The handler is attached only after the reopen, so a failure during it does not
				// re-enter this method.
				mediaWindow.MediaFailed += MediaWindow_MediaFailed;
			}

			var successString = success ? "succeeded" : "failed";
			MessageBox.Show(mainForm, "Reopening of media file " + successString, Application.ProductName);
		}

		private void DisposeMediaWindow()
		{
			if (mediaWindow == null)
			{
				return;
			}

			// Unhooked before Dispose, and the field is cleared so other code sees that no window
			// exists.
			mediaWindow.MediaFailed -= MediaWindow_MediaFailed;
			mediaWindow.Dispose();
			mediaWindow = null;
		}

		/// <summary>
		/// Places the audio on the sequence's time line: cs is the time, in centiseconds, at which
		/// the audio starts, so that it ends with the sequence. Audio longer than the sequence
		/// starts at 0.
		/// </summary>
		private void SetAudioOffset(int cs)
		{
			if (Sequence?.Audio == null)
			{
				return;
			}

			// A negative start is clamped to 0.
			Sequence.Audio.OffsetCSec = Math.Max(0, cs);
			UpdateWaveform();
		}

		/// <summary>
		/// Once the media's length is known the timeline is scaled to the sequence's length again
		/// and the scroll bar, waveform and grid follow.
		/// </summary>
		private void UpdateCentisecondSize()
		{
			if (Sequence == null)
			{
				return;
			}

			// The total length is passed on again because the audio's offset may have changed.
			timeline_Control1.ChangeTotalCentiseconds(Sequence.TotalCentiseconds);
			UpdateHorizontalPosition();
		}

		internal void AudioWizardBeats() => StartAudioWizard(AudioWizards.BEAT_WIZARD);

		internal void AudioWizardMidi() => StartAudioWizard(AudioWizards.MIDI_WIZARD);

		internal void AudioWizardTapper() => StartAudioWizard(AudioWizards.TAPPER_WIZARD);

		internal void AudioWizardVu() => StartAudioWizard(AudioWizards.VU_WIZARD);

		/// <summary>
		/// The audio wizards build beat channels or timing marks from the sequence's media; each
		/// plays the media through PlaybackFromAudioWizard and is told of the play position
		/// through IAudioWizard.
		/// </summary>
		private void StartAudioWizard(AudioWizards wizard)
		{
			// A protected sequence shows no wizard.
			if (Sequence == null || mainForm == null || CheckProtected("Audio Wizard"))
			{
				return;
			}

			if (!Sequence.MediaFileExists || mediaWindow == null)
			{
				ShowMessage("The audio wizards need the sequence's media file.", "Audio Wizard");
				return;
			}

			mainForm.StopPlayback(false);
			// The wizard is modeless. currentAudioWizard points at it only until it closes.
			var form = FormAudioWizard.Create(wizard, this);
			currentAudioWizard = form;
			form.FormClosed += (_, _) => currentAudioWizard = null;
			form.Show(mainForm);
		}

		private void LoadAudioInBackground()
		{
			if (Sequence == null)
			{
				return;
			}

			// Any earlier load is cancelled and its source disposed before a new one starts.
			audioCancellationSource?.Cancel();
			audioCancellationSource?.Dispose();
			// The local copy is what the worker's token comes from, even if the field is replaced
			// later.
			var tokenSource = audioCancellationSource = new CancellationTokenSource();
			var token = tokenSource.Token;

			stopwatch.Restart();

			UseWaitCursor = true;
			timeline_Control1.UserMessage = "Loading audio...";
			// Lets the message and the wait cursor paint before the slow work starts.
			Application.DoEvents();

			logger.LogInformation("Loading audio from: " + Sequence.MediaFilename);
			// Assigned by GetMediaDuration on the worker and read by the continuation once the
			// task has finished.
			IMediaFile? mediaFile = null;

			// The continuation runs on the UI thread and also runs when the task faulted or was
			// cancelled.
			Task.Run(GetMediaDuration, token).ContinueWith(task =>
			{
				// The old window is replaced, so the media is opened in a fresh player.
				DisposeMediaWindow();
				mediaWindow = mainForm?.CreateMediaWindow();

				// The result is dropped when the sequence was closed or its media file changed
				// during the load.
				if (Sequence == null || (task.IsCompletedSuccessfully && Sequence.MediaFilename != task.Result))
				{
					Sequence?.OnAudioLabelInvalidated();
					return;
				}

				var errorMessage = string.Empty;
				bool cancelled = task.IsCanceled;

				if (!cancelled && task.IsFaulted)
				{
					var ex = task.Exception;
					if (ex is AggregateException)
					{
						ex = ex.Flatten();
					}

					logger.LogError(task.Exception, "load media file");
					errorMessage = "An error occurred opening the media file: " + ex.Message;
					timeline_Control1.UserMessage = string.Empty;
					// On failure the media is cleared from the sequence, and no player or wizard
					// is started.
					Sequence.ClearMedia();
					Sequence.OnAudioLabelInvalidated();
					logger.LogWarning("Loading media file failed: " + errorMessage);
				}
				else if (!cancelled && Sequence.MediaFilename != null)
				{
					var duration = mediaFile!.Duration;
					// The duration is in seconds and truncated: 12.345 s gives 1234 cs.
					var durationAsCentiseconds = (int)(duration * 100f);
					// align to end of sequence if possible.
					// Note sequence rounds down on millisecond to match bugs in Timing Editor and LOR.
					var trailingCentiseconds = Sequence.TotalCentiseconds - durationAsCentiseconds;
					// For example, a 3000 cs sequence with 2500 cs of audio gives an offset of
					// 500; 3200 cs of audio gives −200, stored as 0.
					SetAudioOffset(trailingCentiseconds);

					UpdateCentisecondSize();
					logger.LogInformation("Loading media file OK");
					Sequence.OnAudioLabelInvalidated();

					// Init leaves the waveform settings to this path, as the waveform has
					// only now been read.
					timeline_Control1.UserMessage = string.Empty;
					timeline_Control1.ZoomSeconds(Sequence.SavedZoomWidth);
					// A height that was never assigned starts at 1.
					WaveformHeight = Sequence.WaveformHeightUnassigned ? 1 : Sequence.WaveformHeight;

					// The media is opened in the player, and a requested wizard started, only after
					// the duration and offset are known; the wizard is then cleared so a later
					// reload does not start it again.
					LoadMediaPlayerAndStartAudioWizard(task.Result);
					initAudioWizard = AudioWizards.NONE;
				}

				// Init also leaves the first intensity pass to this path.
				if (!cancelled)
				{
					// Runs after both success and failure, but not after a cancelled load.
					StartBackgroundCalcIntensities();
				}

				UseWaitCursor = false;
				// Playback availability is re-checked against the media now open.
				PlayHaveAudio = mainForm!.CheckOpenMedia(Sequence);
				UpdatePlayButton();

				var totalTime = stopwatch.Elapsed.TotalSeconds;
				if (cancelled)
				{
					logger.LogWarning($"Load audio file cancelled, time elapsed = {totalTime}s");
				}
				else
				{
					logger.LogInformation($"Total elapsed time working on audio file: {totalTime}s");
					if (!string.IsNullOrEmpty(errorMessage))
					{
						MessageBox.Show(mainForm, errorMessage, Application.ProductName);
					}
				}
			}, TaskScheduler.FromCurrentSynchronizationContext());

			string? GetMediaDuration()
			{
				logger.LogInformation("LoadAudio() - start OpenMediaFile()");

				// Runs on the worker thread; the file is opened here so that its duration is
				// known.
				mediaFile = MediaFile.OpenMediaFile(Sequence.MediaFilename);
				// The waveform is read here too, off the UI thread.
				Sequence?.LoadMediaFile(null, token);

				// The token was also given to Task.Run, so throwing here ends the task as
				// cancelled rather than faulted.
				token.ThrowIfCancellationRequested();

				// The filename is returned so the continuation can tell whether the sequence still
				// uses the same file.
				return Sequence?.MediaFilename;
			}
		}
	}
}
