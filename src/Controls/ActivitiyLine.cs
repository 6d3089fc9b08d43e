/*
 * Shows one pick or activity as a clickable row. LoadPick stores the activity and callback, fills
 * the title, created and required labels, and picks frames from two sprite images (an urgency
 * strip and a status icon) by shifting their PictureBoxes inside small clipping panels. LoadPick
 * must run before any click, because the click handlers read the stored activity and callback.
 * Clicking the row marks it selected and passes it to the callback, and the info icons load pick
 * detail from the server. While the line has a parent, it keeps to that parent's width through a
 * Resize handler.
 */
using System;
using System.Windows.Forms;
using Gunslinger.Vector;
using Gunslinger.Utilities;

namespace Gunslinger.Controls
{
    public partial class ActivitiyLine : UserControl
    {
        /// <summary>
        /// The clicked line itself is passed, so the caller can read Activity and IsSelected from
        /// it.
        /// </summary>
        public delegate void JobLineDelegate(ActivitiyLine jl);
        
        private bool _selected;
        private JobLineDelegate _callback;
        private PickDto _activity;
        private ActivityType _type;
        /// <summary>
        /// Parent whose Resize event currently holds AdjustWidth, kept so the handler can be
        /// detached when the line moves.
        /// </summary>
        private Control _parent;

        public ActivitiyLine()
        {
            InitializeComponent();
        }

        public void LoadPick(PickDto activity, JobLineDelegate callback, ActivityType type)
        {
            _selected = false;
            _callback = callback;
            _activity = activity;
            _type = type;
            pbUrgency.Top = 0;
            // The urgency image holds four frames stacked vertically, and moving Top by whole
            // frame heights shows one frame through the spacer panel. Frame 0 (Top = 0) stays when
            // no threshold below applies.
            int frameHeight = pbUrgency.Height / 4;

            lblTitle.Text = String.Format("{0}: {1}", activity.ActivityId, activity.Narrative);
            lblCreated.Text = (activity.Created != null)
                ? String.Format("{0} {1}", activity.Created.Value.ToShortDateString(), activity.Created.Value.ToShortTimeString())
                : "N/A";
            if (activity.Deadline != null)
            {
                // The time is left out whenever the deadline hour is 0, so 00:00 and 00:30
                // deadlines both show only the date.
                lblRequired.Text = String.Format("{0} {1}",
                                                          activity.Deadline.Value.ToShortDateString(),
                                                          (activity.Deadline.Value.Hour == 0)
                                                              ? "" : activity.Deadline.Value.ToShortTimeString());
                DateTime now = DateTime.Now;
                // From 17:00 onward (Hour > 16) the count starts at 08:00 the next morning instead
                // of now.
                if (now.Hour > 16)
                {
                    now = now.Date.AddDays(1).AddHours(8);
                }

                TimeSpan ts = activity.Deadline.Value - now;
                // Gaps over nine hours lose fifteen hours. Example: a deadline 20 hours away
                // becomes 5 hours, which is below 8 but not below 4, so it shows frame 1.
                if (ts.TotalHours > 9)
                {
                    ts = ts.Subtract(new TimeSpan(15, 0, 0));
                }

                // The three checks run in order and each later match overwrites the earlier one,
                // so the smallest matching threshold wins. An overdue deadline gives a negative
                // span and ends on frame 3.
                if (ts.TotalHours < 8)
                {
                    pbUrgency.Top = -frameHeight;
                }

                if (ts.TotalHours < 4)
                {
                    pbUrgency.Top = -2 * frameHeight;
                }

                if (ts.TotalHours < 2)
                {
                    pbUrgency.Top = -3 * frameHeight;
                }
            }
            else
            {
                lblRequired.Text = "N/A";
            }

            // The shortage marker is only shown for Pick activities whose id is in Gun.Shortage.
            cmShortage.Visible = (type == ActivityType.Pick) ? Gun.Shortage.Contains(activity.ActivityId) : false;
            // The instructions icon sits at the same spot as the info icon, is in front of it, and
            // opens the same detail view.
            pbInstr.Visible = !string.IsNullOrEmpty(activity.Instructions);
            UpdateDisplay();
        }

        public PickDto Activity 
        { 
            get { return _activity; } 
        }

        public bool IsSelected 
        {
            get { return _selected;}
        }

        private void AdjustWidth(object o, EventArgs e)
        {
            if (Parent == null)
                return;

            // Example: a 240-pixel parent gives a 240-pixel line and, with the back panel at left
            // 32, a 208-pixel back panel with the title and required labels at that width.
            Width = Parent.ClientRectangle.Width;
            pnlBack.Width = Width - pnlBack.Left;
            lblTitle.Width = pnlBack.Width;
            lblRequired.Width = pnlBack.Width;
        }

        private void pbInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure fetching or showing the detail is logged with the current user id
                // and swallowed, so the handler does not throw.
                var detail = Server.GetPickDetail(_activity.ActivityId, true);
                Gun.ActivityDetail.Activate(detail);
            }
            catch (Exception ex)
            {
                Logging.SaveException(ex, "Error loading pick detail!", Gun.UserId.ToString());
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The old parent's handler is removed, so only the current parent sizes the line.
            if (_parent != null)
                _parent.Resize -= AdjustWidth;
            _parent = Parent;
            if (Parent != null)
            {
                Parent.Resize += AdjustWidth;
                // Sizing runs at once so the line matches its new parent without waiting for the
                // next Resize.
                AdjustWidth(null, e);

            }
        }

        private void pnlBack_Click(object sender, EventArgs e)
        {
            if (!_selected)
            {
                Select();
            }
            // The callback runs on every click, including when the line is already selected.
            _callback(this);
        }


        /// <summary>
        /// Only sets the flag, since UpdateDisplay does not read the selection.
        /// </summary>
        public void Select()
        {
            _selected = true;
        }

        public void Unselect()
        {
            _selected = false;
        }

        private void UpdateDisplay()
        {
            // pbIcon is a sprite sheet three cells wide, seen through a one-cell panel. Left picks
            // the column and Top the row, each as a negative multiple of the cell size.
            int cellSize = pbIcon.Width / 3;
            if (_type == ActivityType.ReturnCount)
            {
                if (Activity.StatusId == (int)PickStatus.Waiting)
                {
                    pbIcon.Left = 0;
                }
                pbIcon.Top = -cellSize * 9;
                return;
            }

            // Each named list type has a fixed row and moves to column 0 only when Waiting
            // (InTransit for van returns); otherwise Left keeps its current value.
            switch (Activity.TypeId)
            {
                case PickListType.ReturnFromVan:


                    // Returns from van use the first column when InTransit, not when Waiting.
                    if (Activity.StatusId == (int)PickStatus.InTransit)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize*4;


                    break;
                case PickListType.PuttingAway:
                    if (Activity.StatusId == (int)PickStatus.Waiting)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize*3;
                    break;
                case PickListType.VanRemoteCall:
                    if (Activity.StatusId == (int)PickStatus.Waiting)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize*5;
                    break;
                case PickListType.ContainerDelivery:
                    if (Activity.StatusId == (int)PickStatus.Waiting)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize * 6;
                    break;
                case PickListType.DeliveryOnly:
                    if (Activity.StatusId == (int)PickStatus.Waiting)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize * 7;
                    break;
                case PickListType.DeliveryInstall:
                    if (Activity.StatusId == (int)PickStatus.Waiting)
                    {
                        pbIcon.Left = 0;
                    }
                    pbIcon.Top = -cellSize * 8;
                    break;
                default:
                    // The default derives the column from StatusId - 1 and the row from TypeId.
                    // Example: with 32-pixel cells, status 2 and type 1 give Left -32 and Top -32.
                    pbIcon.Left = -cellSize*(_activity.StatusId - 1);
                    pbIcon.Top = -cellSize*((int) _activity.TypeId);
                    break;
            }


        }
    }
}
