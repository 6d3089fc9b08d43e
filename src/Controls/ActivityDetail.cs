/*
 * Shows either one consignment or one pick in a tabbed panel. Each Activate overload fills the
 * control through PopulateConsignment or PopulatePick, registers Deactivate as the back-menu
 * callback, then shows the control and brings it to the front, with Gun.Working and Gun.Finished
 * around the work. The populate methods set the heading, status, required and created times and
 * the destination text, then rebuild pnlThings as a column of line controls. The instructions tab
 * is removed or re-added on each call, so the tab set depends on the last item shown. Errors are
 * saved through SaveException and not rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Vector;
using Gunslinger.Utilities;

namespace Gunslinger.Controls
{
    public partial class ActivityDetail : UserControl
    {
        public ActivityDetail()
        {
            InitializeComponent();
            // This must run after InitializeComponent, or the captured page would be null; the
            // populate methods remove and re-add this page by reference.
            _instructionsTab = tabInstructions;
        }

        private readonly TabPage _instructionsTab;

        public void Activate(ConsignDto consignment, ConsignmentMode mode)
        {
            try
            {
                // Gun.Finished in the finally block ends this working state even when populating
                // or showing fails.
                Gun.Working("Loading consignment details");
                PopulateConsignment(consignment, mode);
                // Each Activate pushes one callback and Deactivate pops one, so every activation
                // needs a matching Deactivate.
                Gun.PushBackMenuCallback(new Gun.BackMenuDelegate(this.Deactivate));
                this.Show();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                // The exception is logged with the user id and swallowed, so the control may stay
                // hidden with partly updated labels.
                ex.SaveException("Error activating consignment detail!", Gun.UserId.ToString());
            }
            finally
            {
                Gun.Finished();
            }
        }

        /// <summary>
        /// Shows the details of a single pick.
        /// </summary>
        /// <param name="pick">Pick.</param>
        public void Activate (PickDto pick)
        {
            try
            {
                Gun.Working("Loading pick details");
                PopulatePick(pick);
                Gun.PushBackMenuCallback(new Gun.BackMenuDelegate(this.Deactivate));
                this.Show();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                ex.SaveException("Error activating pick detail!", Gun.UserId.ToString());
            }
            finally
            {
                Gun.Finished();
            }
        }
        
        public void Deactivate()
        {
            Gun.PopBackMenuCallback();
            this.Hide();
        }

        /// <summary>
        /// Populates the pick screen.
        /// </summary>
        /// <param name="pick">Pick.</param>
        public void PopulatePick(PickDto pick)
        {
            try
            {
                lblHeading.Text = string.Format("Pick {0} Details", pick.ActivityId);
                // A single pick has no pick count; PopulateConsignment makes this label visible
                // again.
                lblPicks.Visible = false;

                // StatusId is cast straight to the enum, so a value with no named member is shown
                // as its number.
                var status = (PickStatus)pick.StatusId;
                lblStatus.Text = status.ToString();

                if (pick.Deadline.HasValue)
                {
                    lblWhen.Text = string.Format("Required: {0} {1}", pick.Deadline.Value.ToShortDateString(), pick.Deadline.Value.ToShortTimeString());
                }
                else
                {
                    lblWhen.Text = "Required: Unknown";
                }

                // Contact exists only on consignments; PopulateConsignment shows this label again.
                lblContact.Visible = false;
                if (pick.Created.HasValue)
                {
                    lblCreated.Text = string.Format("Created: {0} {1}", pick.Created.Value.ToShortDateString(), pick.Created.Value.ToShortTimeString());
                }
                else
                {
                    lblCreated.Text = "Created: Unknown";
                }
                // need to split the narrative onto multiple lines - the comma is the most appropriate punctuation for splitting on
                string s = pick.Narrative ?? "Address not available - please contact IT!";
                while (s.Contains(", ")) s = s.Replace(", ", ",");
                // Spaces after commas are removed first, with the loop handling runs of spaces,
                // and then every comma becomes a line break, e.g. "Unit 4,  Dock Road" becomes
                // "Unit 4" and "Dock Road" on two lines.
                s = s.Replace(",", "\r\n");
                lblDestination.Text = s;
                
                while (pnlThings.Controls.Count > 0) pnlThings.Controls[0].Dispose();
                // Disposing each child removes it from pnlThings, which is why the loop always
                // takes index 0; lineTop then stacks each new line directly below the last.
                int lineTop = 0;
                // Items are ordered by RequiredFromWarehouse, descending.
                foreach (var line in from i in pick.Items orderby i.RequiredFromWarehouse descending select i)
                {
                    var detail = new ActivityStockLine();
                    detail.LoadStock(line);
                    detail.Top = lineTop;
                    lineTop += detail.Height;
                    pnlThings.Controls.Add(detail);
                }
                
                // The instructions tab is shown only when the pick has instructions text.
                if (string.IsNullOrEmpty(pick.Instructions))
                {
                    lblInstructions.Text = "";
                    if (tabDetail.TabPages.Contains(_instructionsTab))
                    {
                        int pos = tabDetail.TabPages.IndexOf(_instructionsTab);
                        tabDetail.TabPages.RemoveAt(pos);
                    }
                }
                else
                {
                    lblInstructions.Text = pick.Instructions;
                    if (!tabDetail.TabPages.Contains(_instructionsTab))
                    {
                        
                        // Inserting at Count appends the page after whatever tabs are present.
                        tabDetail.TabPages.Insert(tabDetail.TabPages.Count, _instructionsTab);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.SaveException("Error populating pick details!", Gun.UserId.ToString());
            }
        }

        /// <summary>
        /// Populates the contents.
        /// </summary>
        /// <param name="consignment">Consignment.</param>
        public void PopulateConsignment(ConsignDto consignment, ConsignmentMode mode)
        {
            try
            {
                // Consignments never show the instructions tab, even if an earlier pick view added
                // it.
                if (tabDetail.TabPages.Contains(_instructionsTab))
                {
                    int pos = tabDetail.TabPages.IndexOf(_instructionsTab);
                    tabDetail.TabPages.RemoveAt(pos);
                }

                
                lblHeading.Text = string.Format("Consignment {0} Details", consignment.Id);
                lblPicks.Visible = true;

                var status = (ConsignmentStatuses)consignment.StatusId;
                lblStatus.Text = status.ToString();

                // The service level enum name comes first, then the required date and time.
                lblWhen.Text = string.Format("{0} {1} {2}", ((PickServiceLevel)consignment.PickListServiceLevelId).ToString(), consignment.RequiredDate.ToShortDateString(), consignment.RequiredDate.ToShortTimeString());
                lblContact.Visible = true;
                lblContact.Text = string.Format("Contact: {0}", consignment.ContactName);
                lblCreated.Text = string.Format("Created: {0} {1}", consignment.CreatedDate.ToShortDateString(), consignment.CreatedDate.ToShortTimeString());

                switch (mode)
                {
                    case ConsignmentMode.Pick:
                    case ConsignmentMode.PickAndPack:
                        // how many are complete?
                        var complete = consignment.Picks.Count(p => p.StatusId == (int)PickStatus.Picked);
                        // For example, 2 of 5 picks with status Picked gives "2/5" in red.
                        lblPicks.Text = string.Format("{0}/{1}", complete, consignment.Picks.Length);
                        lblPicks.ForeColor = System.Drawing.Color.Red;
                        break;
                    case ConsignmentMode.Configure:
                        // i think if we can get to configure all should be complete
                        lblPicks.Text = string.Format("{0}/{1}", consignment.Picks.Length, consignment.Picks.Length);
                        // Green marks every pick as counted complete, without checking pick
                        // statuses.
                        lblPicks.ForeColor = System.Drawing.Color.Green;
                        break;
                    case ConsignmentMode.Dispatch:
                        // Dispatch shows only the total pick count, in orange.
                        lblPicks.Text = consignment.Picks.Length.ToString();
                        lblPicks.ForeColor = System.Drawing.Color.Orange;
                        break;
                    // For any other mode lblPicks keeps the text and colour from the previous
                    // population.
                    default:
                        // should never be
                        break;
                }

                // need to split the narrative onto multiple lines - the comma is the most appropriate punctuation for splitting on
                string s = consignment.Picks.Select(p => p.Narrative).FirstOrDefault() ?? "Address not available - please contact IT!";
                while (s.Contains(", ")) s = s.Replace(", ", ",");
                // The address is taken from the first pick only; with no picks it is not available.
                s = s.Replace(",", "\r\n");
                lblDestination.Text = s;
                
                while (pnlThings.Controls.Count > 0) pnlThings.Controls[0].Dispose();

                // Each pick becomes an ActivityDetailLine, stacked from the top of pnlThings in
                // array order.
                int lineTop = 0;
                foreach (var pick in consignment.Picks)
                {
                    var detail = new ActivityDetailLine();
                    detail.LoadPick(pick);
                    detail.Top = lineTop;
                    lineTop += detail.Height;
                    pnlThings.Controls.Add(detail);
                }
            }
            catch (Exception ex)
            {
                // Errors here are swallowed, so Activate still shows the control with whatever was
                // filled in before the failure.
                ex.SaveException("Error populating consignment detail!", Gun.UserId.ToString());
            }
        }
    }
}
