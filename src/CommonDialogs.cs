/*
 * Shows modal editing dialogs for a prop or a prop group and writes the accepted values back into
 * the object. When a preview is present, both methods call its OnPropsChanged after a change so
 * other listeners refresh, and ModifyProp also refreshes the prop's parent groups. Prop editing
 * errors are caught, logged and shown in a message box. Group editing keeps re-showing its dialog
 * until the user enters a unique name or cancels.
 */
using static ZenriVel.DotNetShared.Global;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZenriVel.Sequencer
{
	[Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public static class CommonDialogs
    {
        #region Privates

        /// <summary>
        /// Shared logger used when reporting prop edit failures.
        /// </summary>
        private static readonly ILogger Logger = LogFactory.CreateLogger(nameof(CommonDialogs));

        #endregion

        /// <summary>
        /// Shows the modify prop dialog.
        /// Returns false if the dialog was cancelled.
        /// </summary>
        public static bool ModifyProp(IWin32Window parentWindow, PreviewClass? preview, PropClass prop)
        {
            try
            {
                using (FormPropDialog fpd = new FormPropDialog(preview, prop))
                {
                    // Captured before the dialog runs because Form2Object may replace the prop's
                    // shape; null means the prop did not start out freeform.
                    var oldFreeformPoints = prop.ShapeObject as ShapeFreeform;

                    if (fpd.ShowDialog(parentWindow) != DialogResult.OK)
                    {
                        //cancelled
                        return false;
                    }

                    fpd.Form2Object(prop);

                    if (preview != null)
                    {
                        if (oldFreeformPoints != null)
                        {
                            var newFreeformPoints = prop.ShapeObject as ShapeFreeform;

                            // If the shape was swapped for a different freeform instance, the old
                            // outline points are appended to it so the drawn shape carries over;
                            // the same instance needs no copy.
                            if (newFreeformPoints != null && !ReferenceEquals(oldFreeformPoints, newFreeformPoints))
                            {
                                foreach (var point in oldFreeformPoints.FreeformPoints)
                                {
                                    newFreeformPoints.AddLinePoint(point);
                                }
                            }
                        }

                        // force update prop to reflect new size/rotation
                        prop.Update();

                        // Refresh the groups
                        preview.UpdateParentGroups(prop);

                        // Raise the events to update everyone else
                        preview.OnPropsChanged(EventArgs.Empty);
                    }
                    else
                    {
                        // force update prop to reflect new size/rotation
                        prop.Update();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure with the prop's debug info, then tells the user; control then
                // falls through to return true.
                LogUtils.Instance.SendErrorToLOR(Logger, ex, "ModifyProp " + prop.DebugInfo);
                string msg = "A problem occurred while editing the prop and the changes to the prop have been lost:\n\n" + ex.Message;
                MessageBox.Show(parentWindow, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // True means the dialog was accepted, whether or not applying it succeeded.
            return true;
        }

        /// <summary>
        /// Shows the modify group dialog.
        /// </summary>
        public static bool ModifyGroup(IWin32Window parentWindow, PreviewClass? preview, PropGroup propGroup)
        {
            // The preview is required here despite the nullable parameter, since its props and
            // groups fill the dialog and its group list checks names.
            if (preview == null)
                throw new ArgumentNullException(nameof(preview));
            if (propGroup == null)
                throw new ArgumentNullException(nameof(propGroup));

            bool retVal = false;
            using (FormPropGroup dlgGroup = new FormPropGroup())
            {
                dlgGroup.Object2Form(propGroup);
                foreach (PropGroupMember member in propGroup.MemberList)
                {
                    // Current members are listed checked, with their stored orientation and
                    // top/left position.
                    dlgGroup.AddItem(member.PropOrGroup, true, member.Orientation, member.Top, member.Left);
                }
                var members = propGroup.MemberList.Select(m => m.PropOrGroup).ToArray();

                // props - add ones that are not members
                var organizedProps = from p in preview.MasterProps
                                     where !members.Contains(p)
                                     orderby p.Name
                                     select p;
                // Remaining master props are added unchecked, sorted by name.
                dlgGroup.AddRange(organizedProps, false);

                // Groups
                var organizedGroups = from p in preview.Groups
                                      where propGroup.CanContain(p)
                                      orderby p.Name
                                      select p;
                // Only groups that the edited group reports it can contain are offered, also
                // unchecked and sorted by name.
                dlgGroup.AddRange(organizedGroups, false);

                // Kept so that keeping the group's own name does not count as a collision.
                string origName = propGroup.Name;

                dlgGroup.StartPosition = FormStartPosition.CenterParent;
                // Cancelling on the first showing returns false and leaves the group untouched.
                while (!retVal && dlgGroup.ShowDialog(parentWindow) == DialogResult.OK)
                {
                    // A name passes if it equals the original under the group list's comparison,
                    // or if no group has it; renaming to another group's name shows the warning
                    // and reopens the dialog.
                    if (dlgGroup.GroupName.Equals(origName, preview.Groups.NameComparison)
                        || preview.Groups.FindByName(dlgGroup.GroupName) == null)
                    {
                        dlgGroup.Form2Object(propGroup);
                        preview.OnPropsChanged(EventArgs.Empty);


                        retVal = true;
                    }
                    else
                    {
                        // name collision
                        string msg = "Unable to change name to \"" + dlgGroup.GroupName + "\" (names must be unique)";
                        MessageBox.Show(parentWindow, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                return retVal;
            }
        }
    }
}
