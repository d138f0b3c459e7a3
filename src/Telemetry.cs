/*
 * Builds analytics events for a whole sequencer session and for each closed sequence, and hands
 * them to a MixpanelClient. Instances come only from GetInstanceAsync, which fetches the client;
 * if that client is null, every reporting method returns without doing anything.
 * AddPreviewDesignTime adds to a running total that SequencerClosing reports, so that time counts
 * only if it is added before SequencerClosing runs. SequenceClosing only stores its event.
 * SequencerClosing stores its event and then awaits an attempt to send the stored elements.
 */
#nullable disable

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ZenriVel.Telemetry;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;
using ZenriVel.Preview;

namespace ZenriVel.Sequencer
{
#pragma warning disable CA1812
    internal class Telemetry
    {
        /// <summary>
        /// Private so that the client, which has to be awaited, is always set through
        /// GetInstanceAsync.
        /// </summary>
        private Telemetry()
        {
        }

        public static async Task<Telemetry> GetInstanceAsync()
        {
            var ret = new Telemetry();
            // The logger field initializer has already run inside the constructor, so the logger
            // can be passed here. A null result turns every reporting method into a no-op.
            ret.client = await MixpanelClient.GetCurrentClient(ret.logger);
            return ret;
        }

        private MixpanelClient client;
        /// <summary>
        /// Added to by AddPreviewDesignTime and reported by SequencerClosing. Nothing in this class
        /// resets it, so it covers the instance's whole lifetime.
        /// </summary>
        private double previewDesignSeconds;
        private readonly ILogger logger = Global.LogFactory.CreateLogger<Telemetry>();

        /// <summary>
        /// lorActivation and systemInfo are dereferenced without null checks, so callers must
        /// supply both.
        /// </summary>
        public async Task SequencerClosing(double openSeconds, double effectGenSeconds, int numPreviews, int motionFavoritesCount, int sequenceOpenCount, 
                                            string appVersion, string openglVersion, ISystemInfo systemInfo, ILORActivation lorActivation)
        {
            if (client == null)
            {
                return;
            }
            const string token = "YOUR_MIXPANEL_TOKEN"; // web client key
            var evt = new TrackingEvent("Sequencer Session");
            evt.Properties = new TrackingEventProperties(token);
            evt.Properties.DistinctId = GetUserId(lorActivation);
            // The event time is UTC, and Time Zone below records the local offset in "zzz" form,
            // such as "-05:00".
            evt.Properties.Time = MixpanelClient.ToEpochTime(DateTime.UtcNow);
            evt.Properties.All["Computer Id"] = lorActivation.ComputerId;
            evt.Properties.All["Time Zone"] = DateTime.Now.ToString("zzz");
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to even: 2.5
            // seconds becomes 2 and 3.5 becomes 4.
            evt.Properties.All["Program Seconds"] = Convert.ToInt32(openSeconds);
            evt.Properties.All["Preview Design Seconds"] = Convert.ToInt32(previewDesignSeconds);
            evt.Properties.All["Effect Gen Seconds"] = Convert.ToInt32(effectGenSeconds);
            evt.Properties.All["Preview Count"] = numPreviews;
            evt.Properties.All["Motion Favs"] = motionFavoritesCount;
            evt.Properties.All["Sequences Opened"] = sequenceOpenCount;
            evt.Properties.All["Feature Level"] = lorActivation.FeatureLevel;
            evt.Properties.All["SuperStar Ribbons"] = lorActivation.SuperStarMaxRibbons;
            evt.Properties.All["OS Name"] = systemInfo.OsNameAndVersion;
            evt.Properties.All["OS Language"] = CultureInfo.InstalledUICulture.EnglishName;
            evt.Properties.All["Sys CPU"] = systemInfo.CpuName;
            evt.Properties.All["Sys Memory"] = systemInfo.TotalMemory;
            // Several adapter descriptions become one value: A and B give "A / B".
            evt.Properties.All["Sys Graphics"] = string.Join(" / ", systemInfo.GraphicsDesc);
            evt.Properties.All["Sys OpenGL"] = openglVersion;
            evt.Properties.All["Sys Proc Count"] = Environment.ProcessorCount;
            // Falls back to an empty string so that the property is never null.
            evt.Properties.All["App Name"] = System.Windows.Forms.Application.ProductName ?? string.Empty;
            evt.Properties.All["App Version"] = appVersion;
            evt.Properties.All["App Bits"] = systemInfo.AppBits;
            // Storing comes first, and then a send of the locally stored elements is awaited. Only
            // this method attempts a send here.
            client.SaveElement(evt);
            await client.TrySendLocalElements();
        }

        /// <summary>
        /// Records one closed sequence. The event is stored but not sent, and only sequence.Preview
        /// is allowed to be null.
        /// </summary>
        public void SequenceClosing(double openSeconds, SequenceClass sequence, string appVersion, int saveCount, int playCount, ILORActivation lorActivation)
        {
            if (client == null)
            {
                return;
            }
            const string token = "YOUR_MIXPANEL_TOKEN"; // web client key
            var evt = new TrackingEvent("Sequence");
            evt.Properties = new TrackingEventProperties(token);
            evt.Properties.DistinctId = GetUserId(lorActivation);
            evt.Properties.Time = MixpanelClient.ToEpochTime(DateTime.UtcNow);
            evt.Properties.All["Computer Id"] = lorActivation.ComputerId;
            evt.Properties.All["App Version"] = appVersion;
            evt.Properties.All["Feature Level"] = lorActivation.FeatureLevel;
            evt.Properties.All["Sequencing Seconds"] = Convert.ToInt32(openSeconds);
            evt.Properties.All["Save Count"] = saveCount;
            evt.Properties.All["Play Count"] = playCount;

            // Channel rows count only for items that can have channels. The effect counts and
            // motion rows are added up for every preview item.
            int eventCountMotion = 0, eventCountEffects = 0, motionRowCount = 0, channelRowCount = 0;
            foreach (var item in sequence.PreviewItems)
            {
                eventCountMotion += item.MotionEffectCount;
                eventCountEffects += item.ChannelEffectCount;
                motionRowCount += item.MotionRowCount;

                if(item.CanHaveChannels)
                {
                    channelRowCount += item.ChannelCount;
                }
            }

            evt.Properties.All["Sequence Id"] = sequence.Id;
            // Animations report "ANIM". Other media report the lower-cased extension of the media
            // path, or an empty string when GetExtension returns null for a null path.
            evt.Properties.All["Media Type"] = sequence.IsAnimation ? "ANIM" : Path.GetExtension(sequence.MediaRelPath)?.ToLower() ?? string.Empty;
            evt.Properties.All["Length"] = sequence.TotalCentiseconds / 100;
            // Any value other than false is reported as 1.
            evt.Properties.All["Protected"] = sequence.IsProtected != false ? 1 : 0;

            evt.Properties.All["Loop Events"] = sequence.LoopChannels.GetEventCollections().Sum(c => c.EventCount);
            evt.Properties.All["Subsequences"] = sequence.Subsequences.Count;
            evt.Properties.All["Beat Channels"] = sequence.BeatChannels.ChannelCount;

            evt.Properties.All["Motion Events"] = eventCountMotion;
            evt.Properties.All["Channel Events"] = eventCountEffects;
            evt.Properties.All["Motion Rows"] = motionRowCount;
            evt.Properties.All["Channel Rows"] = channelRowCount;
            evt.Properties.All["Grid Views"] = sequence.GridViews.Count;
            evt.Properties.All["Timing Grids"] = sequence.TimingGridCount;

            // cnt1 to cnt3 count props of the three listed string types, and max4 adds up
            // NodeCount for Pixel props only. Any other string type matches no case and is not
            // counted.
            int cnt1 = 0, cnt2 = 0, cnt3 = 0, max4 = 0;
            // With no preview, all four values stay 0 and are still reported.
            if (sequence.Preview != null)
            {
                foreach(var prp in sequence.Preview.Props)
                {
                    switch (prp.StringType)
                    {
                        case PropStringType.Dumb: 
                            ++cnt1; 
                            break;
                        case PropStringType.Tree: 
                            ++cnt2; 
                            break;
                        case PropStringType.Pixel:
                            ++cnt3; 
                            max4 += prp.NodeCount;  
                            break;
                    }
                }
            }

            evt.Properties.All["Props-Trad"] = cnt1;
            evt.Properties.All["Props-Dumb"] = cnt2;
            evt.Properties.All["Props-Pixel"] = cnt3;
            evt.Properties.All["Total Pixels"] = max4;

            client.SaveElement(evt);
        }

        public void AddPreviewDesignTime(double openSeconds)
        {
            // For example, 30.4 and then 29.8 give 60.2, which SequencerClosing reports as 60.
            previewDesignSeconds += openSeconds;
        }

        private static string GetUserId(ILORActivation lorActivation)
        {
            // Demo installs are identified by user and machine name, and licensed ones by the
            // license holder.
            string uid = lorActivation.DemoMode 
                    ? "Demo-" + Environment.UserName + "-" + Environment.MachineName 
                    : lorActivation.LicenseHolder;

            // Only the SHA-256 hash of the UTF-16 bytes of the string is sent, not the name
            // itself.
            return TextUtils.Sha256(uid, System.Text.Encoding.Unicode);
        }

    }
#pragma warning restore CA1812
}
