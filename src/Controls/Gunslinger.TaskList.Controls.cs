/*
 * Shows lists of warehouse jobs that are fetched from the server and lets the user page and search
 * them, plus two small display rows: a header with a job's activity id and a stock line.
 * ActivityList's Activate stores the activity type and related id before Reload fetches, because
 * Reload chooses the server call by that type. Reload and a search fill the array being paged and
 * the page count, and Populate then draws three rows of the current page. Picking a row passes the
 * job to another screen through Gun. Deactivate later pops the back-menu callback that Activate
 * pushed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
	/// <summary>
	/// Header bar for one job; the constructor replaces the designer's placeholder heading with the
	/// job's activity id.
	/// </summary>
	public class CollectHead : UserControl
	{
		private IContainer components;

		private PictureBox pbHead;

		private Label lblHeading;

		public CollectHead(PickDto dto)
		{
			InitializeComponent();
			lblHeading.Text = dto.ActivityId.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CollectHead));
			pbHead = new PictureBox();
			lblHeading = new Label();
			SuspendLayout();
			pbHead.Image = (Image)resources.GetObject("pbHead.Image");
			pbHead.Location = new Point(0, 0);
			pbHead.Name = "pbHead";
			pbHead.Size = new Size(32, 32);
			pbHead.SizeMode = PictureBoxSizeMode.StretchImage;
			lblHeading.Font = new Font("Tahoma", 12f, FontStyle.Bold);
			lblHeading.Location = new Point(32, 6);
			lblHeading.Name = "lblHeading";
			lblHeading.Size = new Size(190, 20);
			lblHeading.Text = "Heading";
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.LightSteelBlue;
			Controls.Add(lblHeading);
			Controls.Add(pbHead);
			Name = "CollectHead";
			Size = new Size(227, 32);
			ResumeLayout(false);
		}
	}

	public class ActivityList : UserControl
	{
		private EventHandler onDeactivated;

		/// <summary>
		/// Row controls are created once in the constructor; Populate only refills, shows or hides
		/// them.
		/// </summary>
		private readonly ActivitiyLine[] PickLines;

		/// <summary>
		/// The array being paged: either AllDtos or the matches of the last search.
		/// </summary>
		private PickDto[] PickDtos;

		/// <summary>
		/// The last server result, set only by Reload; searches always filter from it.
		/// </summary>
		private PickDto[] AllDtos;

		private ActivityType Mode;

		/// <summary>
		/// Zero-based page index; each page holds three jobs.
		/// </summary>
		private int Page;

		/// <summary>
		/// Page count, the ceiling of PickDtos.Length / 3: 7 jobs give (7 + 2) / 3 = 3 pages, and
		/// an empty list gives 0.
		/// </summary>
		private int Last;

		private IContainer components;

		private Panel pnlList;

		private PictureBox pbPicks;

		private Label lblHeading;

		private Label lblPage;

		private PictureBox pbLeft;

		private PictureBox pbRight;

		private PictureBox pbFirst;

		private PictureBox pbLast;

		private PictureBox pbRightFfirst;

		private PictureBox pbLeftFfFirst;

		private PictureBox pbLeftFf;

		private PictureBox pbRightFf;

		private TextBox txtFilter;

		private Button btnSearch;

		public event EventHandler Deactivated
		{
			add { onDeactivated += value; }
			remove { onDeactivated -= value; }
		}

		private ActivitiyLine CurrentLine
		{
			get;
			set;
		}

		/// <summary>
		/// Consignment number, used only in Consignment mode for the heading and the server call.
		/// </summary>
		private int? RelatedId
		{
			get;
			set;
		}

		/// <summary>
		/// Stacks three rows in pnlList, each placed at the running total of the heights above it.
		/// </summary>
		public ActivityList()
		{
			InitializeComponent();
			PickLines = new ActivitiyLine[4];
			int top = 0;
			for (int i = 0; i < 3; i++)
			{
				PickLines[i] = new ActivitiyLine { Top = top };
				pnlList.Controls.Add(PickLines[i]);
				top += PickLines[i].Height;
			}
		}

		protected virtual void OnDeactivated(EventArgs e)
		{
			if (onDeactivated != null)
			{
				onDeactivated(this, e);
			}
		}

		private void pbLeft_Click(object sender, EventArgs e)
		{
			if (Page == 0)
			{
				return;
			}
			Page--;
			Populate();
		}

		private void pbRight_Click(object sender, EventArgs e)
		{
			// Stops at the last page index, Last - 1.
			if (Page + 1 == Last)
			{
				return;
			}
			Page++;
			Populate();
		}

		private void pbRightFf_Click(object sender, EventArgs e)
		{
			// Jumps four pages but clamps to the last page; Page 1 with Last 3 gives Math.Min(5,
			// 2) = 2.
			Page = Math.Min(Page + 4, Last - 1);
			Populate();
		}

		private void pbLeftFf_Click(object sender, EventArgs e)
		{
			// Jumps back four pages, clamping at the first page.
			Page = Math.Max(0, Page - 4);
			Populate();
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			List<PickDto> matches = new List<PickDto>();
			// An empty filter restores the full list and the first page.
			if (txtFilter.Text != string.Empty)
			{
				// The match is a case-insensitive substring of the narrative or of the activity
				// id, so "12" matches id 3120.
				string filter = txtFilter.Text.ToLower();
				for (int i = 0; i < AllDtos.Length; i++)
				{
					if (AllDtos[i].Narrative.ToLower().IndexOf(filter) >= 0
						|| AllDtos[i].ActivityId.ToString().ToLower().IndexOf(filter) >= 0)
					{
						matches.Add(AllDtos[i]);
					}
				}
				// The filtered array stays the one shown, so paging keeps to the matches. The full
				// list is kept apart, so the next search starts from every job again.
				PickDtos = matches.ToArray();
				Page = 0;
				Last = (PickDtos.Length + 3 - 1) / 3;
				Populate();
				return;
			}
			PickDtos = AllDtos;
			Page = 0;
			Last = (PickDtos.Length + 3 - 1) / 3;
			Populate();
		}

		/// <summary>
		/// Sets Mode and RelatedId first because Reload switches on Mode, then registers Deactivate
		/// as the back-menu handler and brings the list to the front.
		/// </summary>
		public void Activate(ActivityType activityType, int? relatedId)
		{
			Mode = activityType;
			RelatedId = relatedId;
			switch (activityType)
			{
				case ActivityType.Pick:
					lblHeading.Text = "Picks waiting...";
					break;
				case ActivityType.Collect:
					lblHeading.Text = "Ready to collect...";
					break;
				case ActivityType.Booking:
					lblHeading.Text = "Ready to Book In...";
					break;
				case ActivityType.Return:
					lblHeading.Text = "Waiting Returns...";
					break;
				case ActivityType.ReturnCount:
					lblHeading.Text = "Waiting To Count...";
					break;
				case ActivityType.Consignment:
					lblHeading.Text = string.Format("Consignment {0}...", relatedId);
					break;
				default:
					lblHeading.Text = "Unknown!";
					break;
			}
			if (activityType == ActivityType.Consignment)
			{
				btnSearch.Visible = false;
				txtFilter.Visible = false;
			}
			else
			{
				btnSearch.Visible = true;
				txtFilter.Visible = true;
			}
			Reload();
			Gun.PushBackMenuCallback(new Gun.BackMenuDelegate(Deactivate));
			BringToFront();
			Show();
		}

		public void Deactivate()
		{
			Gun.PopBackMenuCallback();
			SendToBack();
			Hide();
			// For a consignment, control is handed back to Gun.Consignments before Deactivated
			// subscribers are told.
			if (Mode == ActivityType.Consignment)
			{
				Gun.Consignments.CallbackTarget();
			}
			OnDeactivated(new EventArgs());
		}

		/// <summary>
		/// Called from a row through the delegate Populate gives it. Every case except Collect
		/// hands PickListCallback to the next screen, so that screen can bring this list back to
		/// the front.
		/// </summary>
		private void LineSelected(ActivitiyLine selectedLine)
		{
			switch (Mode)
			{
				case ActivityType.Pick:
					// Collected lines are ignored. They are also not marked as the current line.
					if (selectedLine.Activity.StatusId == (int)PickStatus.Collected)
					{
						return;
					}
					Gun.Working("Loading pick list");
					Gun.TaskList.Activate(new PickList.PickListDelegate(PickListCallback));
					// Only picks pass true to LoadActivity; every other type passes false.
					Gun.TaskList.LoadActivity(selectedLine.Activity, true);
					Gun.Finished();
					break;
				case ActivityType.Consignment:
					if (selectedLine.Activity.StatusId == (int)PickStatus.Collected)
					{
						return;
					}
					Gun.Working("Loading pick list");
					Gun.TaskList.Activate(new PickList.PickListDelegate(PickListCallback));
					Gun.TaskList.LoadActivity(selectedLine.Activity, false);
					Gun.Finished();
					break;
				case ActivityType.Collect:
					Gun.Working("Loading pick list");
					Gun.EngineerCollect.Activate(selectedLine.Activity);
					Gun.Finished();
					break;
				case ActivityType.Booking:
					Gun.Working("Loading Put Away Deliveres");
					Gun.TaskList.Activate(new PickList.PickListDelegate(PickListCallback));
					Gun.TaskList.LoadActivity(selectedLine.Activity, false);
					break;
				case ActivityType.Return:
					Gun.Working("Loading Returns");
					Gun.TaskList.Activate(new PickList.PickListDelegate(PickListCallback));
					Gun.TaskList.LoadActivity(selectedLine.Activity, false);
					break;
				case ActivityType.ReturnCount:
					Gun.ReturnCount.Activate(new ReturnCount.PickListDelegate(PickListCallback));
					Gun.ReturnCount.LoadActivity(selectedLine.Activity);
					break;
			}
			// The selection is recorded for any type, including a type with no case above.
			CurrentLine = selectedLine;
			CurrentLine.Select();
		}

		/// <summary>
		/// Both flags are ignored; the list is not reloaded, only raised.
		/// </summary>
		private void PickListCallback(bool complete, bool collect)
		{
			BringToFront();
		}

		/// <summary>
		/// Row i shows job Page * 3 + i. On page index 2 of 7 jobs, job 6 fills the first row and
		/// the other two rows are hidden.
		/// </summary>
		private void Populate()
		{
			for (int i = 0; i < 3; i++)
			{
				int index = i + Page * 3;
				if (index < PickDtos.Length)
				{
					PickLines[i].LoadPick(PickDtos[index], new ActivitiyLine.JobLineDelegate(LineSelected), Mode);
					PickLines[i].Show();
				}
				else
				{
					PickLines[i].Hide();
				}
			}
			// With one page or none, the images with no click handler are shown where the arrows
			// are, and the heading set by Activate stays as it is. An empty list reads 1/1.
			if (Last <= 1)
			{
				pbFirst.Visible = true;
				pbLast.Visible = true;
				pbLeftFfFirst.Visible = true;
				pbRightFfirst.Visible = true;
				lblPage.Text = string.Format("{0}/{1}", Page + 1, 1);
				return;
			}
			pbFirst.Visible = false;
			pbLast.Visible = false;
			pbLeftFfFirst.Visible = false;
			pbRightFfirst.Visible = false;
			lblPage.Text = string.Format("{0}/{1}", Page + 1, Last);
			string title = "";
			if (Mode == ActivityType.Pick)
			{
				title = "Picks";
			}
			if (Mode == ActivityType.Collect)
			{
				title = "Collections";
			}
			// For example, page index 1 of 7 picks reads "Picks 4-6 of 7". Types other than picks
			// and collections get no title.
			lblHeading.Text = PickDtos.Length > 3
				? string.Format("{3} {0}-{1} of {2}", Page * 3 + 1, Math.Min(Page * 3 + 3, PickDtos.Length), PickDtos.Length, title)
				: title;
		}

		/// <summary>
		/// Fetches the jobs for Mode between Gun.Working and Gun.Finished, then resets to the full
		/// list and the first page. In Pick mode the shortages that come back are also stored in
		/// Gun.Shortage. An unhandled mode throws before Gun.Finished is reached.
		/// </summary>
		public void Reload()
		{
			Gun.Working("Loading picks");
			switch (Mode)
			{
				case ActivityType.Pick:
					int[] shortages;
					PickDtos = Server.GetUsersAvailablePicks(Gun.WarehouseId, Gun.UserId, out shortages);
					Gun.Shortage = shortages.ToList();
					break;
				case ActivityType.Collect:
					PickDtos = Server.GetAvailableCollectionsA(Gun.WarehouseId);
					break;
				case ActivityType.Booking:
					PickDtos = Server.GetAvailablePuttingAway(Gun.WarehouseId);
					break;
				case ActivityType.Return:
					PickDtos = Server.GetVanReturns(Gun.WarehouseId);
					break;
				case ActivityType.ReturnCount:
					PickDtos = Server.GetAvailableReturnCounts(Gun.WarehouseId);
					break;
				case ActivityType.Consignment:
					// With no RelatedId, PickDtos keeps whatever it held before.
					if (RelatedId.HasValue)
					{
						PickDtos = Server.GetPicksByConsignment(RelatedId.Value, false, false);
					}
					break;
				default:
					throw new Exception(string.Format("Activity type {0} not handled!", Mode));
			}
			Gun.Finished();
			// A null result is treated as a connection failure. It is replaced by an empty array
			// so that paging sees zero pages.
			if (PickDtos == null)
			{
				PickDtos = new PickDto[0];
				MessageBox.Show("Problem connecting to the server. Look for a better signal and try again.", "Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			AllDtos = PickDtos;
			Page = 0;
			Last = (PickDtos.Length + 3 - 1) / 3;
			Populate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivityList));
			pnlList = new Panel();
			pbPicks = new PictureBox();
			lblHeading = new Label();
			lblPage = new Label();
			pbLeft = new PictureBox();
			pbRight = new PictureBox();
			pbFirst = new PictureBox();
			pbLast = new PictureBox();
			pbLeftFfFirst = new PictureBox();
			pbLeftFf = new PictureBox();
			pbRightFfirst = new PictureBox();
			pbRightFf = new PictureBox();
			txtFilter = new TextBox();
			btnSearch = new Button();
			SuspendLayout();
			pnlList.Location = new Point(0, 25);
			pnlList.Name = "pnlList";
			pnlList.Size = new Size(240, 163);
			pbPicks.Image = (Image)resources.GetObject("pbPicks.Image");
			pbPicks.Location = new Point(0, 0);
			pbPicks.Name = "pbPicks";
			pbPicks.Size = new Size(24, 24);
			pbPicks.SizeMode = PictureBoxSizeMode.StretchImage;
			lblHeading.Font = new Font("Tahoma", 12f, FontStyle.Bold);
			lblHeading.Location = new Point(28, 2);
			lblHeading.Name = "lblHeading";
			lblHeading.Size = new Size(209, 20);
			lblHeading.Text = "Select a Pick...";
			lblPage.Location = new Point(149, 197);
			lblPage.Name = "lblPage";
			lblPage.Size = new Size(40, 16);
			lblPage.Text = "99/99";
			lblPage.TextAlign = ContentAlignment.TopRight;
			pbLeft.Image = (Image)resources.GetObject("pbLeft.Image");
			pbLeft.Location = new Point(125, 193);
			pbLeft.Name = "pbLeft";
			pbLeft.Size = new Size(24, 24);
			pbLeft.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLeft.Click += new EventHandler(pbLeft_Click);
			pbRight.Image = (Image)resources.GetObject("pbRight.Image");
			pbRight.Location = new Point(190, 193);
			pbRight.Name = "pbRight";
			pbRight.Size = new Size(24, 24);
			pbRight.SizeMode = PictureBoxSizeMode.StretchImage;
			pbRight.Click += new EventHandler(pbRight_Click);
			pbFirst.Image = (Image)resources.GetObject("pbFirst.Image");
			pbFirst.Location = new Point(125, 193);
			pbFirst.Name = "pbFirst";
			pbFirst.Size = new Size(24, 24);
			pbFirst.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLast.Image = (Image)resources.GetObject("pbLast.Image");
			pbLast.Location = new Point(190, 193);
			pbLast.Name = "pbLast";
			pbLast.Size = new Size(24, 24);
			pbLast.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLeftFfFirst.Image = (Image)resources.GetObject("pbLeftFfFirst.Image");
			pbLeftFfFirst.Location = new Point(99, 194);
			pbLeftFfFirst.Name = "pbLeftFfFirst";
			pbLeftFfFirst.Size = new Size(24, 24);
			pbLeftFfFirst.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLeftFf.Image = (Image)resources.GetObject("pbLeftFf.Image");
			pbLeftFf.Location = new Point(99, 193);
			pbLeftFf.Name = "pbLeftFf";
			pbLeftFf.Size = new Size(24, 24);
			pbLeftFf.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLeftFf.Click += new EventHandler(pbLeftFf_Click);
			pbRightFfirst.Image = (Image)resources.GetObject("pbRightFfirst.Image");
			pbRightFfirst.Location = new Point(216, 192);
			pbRightFfirst.Name = "pbRightFfirst";
			pbRightFfirst.Size = new Size(24, 24);
			pbRightFfirst.SizeMode = PictureBoxSizeMode.StretchImage;
			pbRightFf.Image = (Image)resources.GetObject("pbRightFf.Image");
			pbRightFf.Location = new Point(216, 192);
			pbRightFf.Name = "pbRightFf";
			pbRightFf.Size = new Size(24, 24);
			pbRightFf.SizeMode = PictureBoxSizeMode.StretchImage;
			pbRightFf.Click += new EventHandler(pbRightFf_Click);
			txtFilter.Font = new Font("Tahoma", 8f, FontStyle.Regular);
			txtFilter.Location = new Point(51, 195);
			txtFilter.Name = "txtFilter";
			txtFilter.Size = new Size(45, 19);
			txtFilter.TabIndex = 12;
			btnSearch.Font = new Font("Tahoma", 8f, FontStyle.Bold);
			btnSearch.Location = new Point(1, 195);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new Size(48, 20);
			btnSearch.TabIndex = 1;
			btnSearch.Text = "Search";
			btnSearch.Click += new EventHandler(btnSearch_Click);
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.LightGray;
			Controls.Add(btnSearch);
			Controls.Add(txtFilter);
			Controls.Add(pbRightFfirst);
			Controls.Add(pbLeftFfFirst);
			Controls.Add(pbRightFf);
			Controls.Add(pbLeftFf);
			Controls.Add(pbLast);
			Controls.Add(pbFirst);
			Controls.Add(pbRight);
			Controls.Add(pbLeft);
			Controls.Add(lblPage);
			Controls.Add(lblHeading);
			Controls.Add(pbPicks);
			Controls.Add(pnlList);
			Name = "ActivityList";
			Size = new Size(240, 218);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// One stock row showing code, description and needed quantity, with an optional red line below
	/// them.
	/// </summary>
	public class ActivityStockLine : UserControl
	{
		private IContainer components;

		private PictureBox pbStock;

		private Label lblCode;

		private Label lblQuantity;

		private Label lblDescription;

		private Panel pnlExtra;

		private Label lblExtra;

		public ActivityStockLine()
		{
			InitializeComponent();
		}

		public void LoadStock(StockDto stock)
		{
			lblCode.Text = stock.StockCode;
			lblDescription.Text = stock.Description;
			lblQuantity.Text = stock.Needed.ToString();
			// When stock is required from the warehouse, the height grows to include pnlExtra (32
			// + 16 = 48). Otherwise it is cut to pnlExtra.Top (32), which hides the extra line.
			if (stock.RequiredFromWarehouse > 0)
			{
				lblExtra.Text = string.Format("Reqed:{0} Avble:{1} Total:{2}", stock.RequiredFromWarehouse, stock.AvailableThisWarehouse, stock.AvailableOtherWarehouse);
				Height = pnlExtra.Top + pnlExtra.Height;
				return;
			}
			Height = pnlExtra.Top;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivityStockLine));
			pbStock = new PictureBox();
			lblCode = new Label();
			lblQuantity = new Label();
			lblDescription = new Label();
			pnlExtra = new Panel();
			lblExtra = new Label();
			pnlExtra.SuspendLayout();
			SuspendLayout();
			pbStock.Image = (Image)resources.GetObject("pbStock.Image");
			pbStock.Location = new Point(0, 4);
			pbStock.Name = "pbStock";
			pbStock.Size = new Size(24, 24);
			pbStock.SizeMode = PictureBoxSizeMode.StretchImage;
			lblCode.Font = new Font("Tahoma", 10f, FontStyle.Bold);
			lblCode.Location = new Point(30, 0);
			lblCode.Name = "lblCode";
			lblCode.Size = new Size(120, 16);
			lblCode.Text = "Code";
			lblQuantity.Font = new Font("Tahoma", 10f, FontStyle.Bold);
			lblQuantity.Location = new Point(150, 0);
			lblQuantity.Name = "lblQuantity";
			lblQuantity.Size = new Size(50, 16);
			lblQuantity.Text = "Qty";
			lblQuantity.TextAlign = ContentAlignment.TopRight;
			lblDescription.Font = new Font("Tahoma", 10f, FontStyle.Regular);
			lblDescription.Location = new Point(30, 16);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new Size(170, 16);
			lblDescription.Text = "Description";
			pnlExtra.Controls.Add(lblExtra);
			pnlExtra.Location = new Point(0, 32);
			pnlExtra.Name = "pnlExtra";
			pnlExtra.Size = new Size(200, 16);
			lblExtra.ForeColor = Color.Red;
			lblExtra.Location = new Point(30, 0);
			lblExtra.Name = "lblExtra";
			lblExtra.Size = new Size(170, 16);
			lblExtra.Text = "Extra";
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			Controls.Add(pnlExtra);
			Controls.Add(lblDescription);
			Controls.Add(lblQuantity);
			Controls.Add(lblCode);
			Controls.Add(pbStock);
			Name = "ActivityStockLine";
			Size = new Size(200, 48);
			pnlExtra.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
