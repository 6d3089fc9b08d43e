/*
 * Runs one stock activity (a pick, a put-away or a return) on a small screen. LoadActivity claims
 * the activity on the server, fetches its stock lines and sets the action button, and Activate
 * takes over the barcode scanner and the back-menu callback. Stock is shown five rows at a time in
 * fixed PickLine rows that Populate refills for the current page. The action button moves from
 * Start to Finish, and Finish pauses the activity, completes it on the server, or for an ordinary
 * pick hands over to the delivery options panel, whose OnFinished event calls End. Deactivate
 * undoes Activate's hooks before the caller's callback is told whether the activity completed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
	public class PickList : UserControl
	{
		#region Constructor

		public PickList()
		{
			InitializeComponent();

			// Five rows are created once and stacked by each row's DisplayHeight; paging reuses
			// them, so this count must match the page size in Populate and the divisor in
			// LoadActivity.
			_lines = new PickLine[5];
			var y = 0;
			for (var i = 0; i < 5; i++)
			{
				_lines[i] = new PickLine { Top = y };
				pnlList.Controls.Add(_lines[i]);
				y += _lines[i].DisplayHeight;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Scanner callback that was in place before Activate; Deactivate puts it back.
		/// </summary>
		private Gun.BarcodeScannedDelegate _barCall;
		/// <summary>
		/// _last is the page count and _page the zero-based current page.
		/// </summary>
		private int _last;
		private int _page;
		private PickDto _activity;
		private readonly PickLine[] _lines;
		/// <summary>
		/// 1, 2 or 3 as computed by GetStatus at load; also set to 3 after a completed put-away.
		/// </summary>
		private int _status;
		/// <summary>
		/// The first argument is true only when End runs; the second is false only when a short
		/// pick is not marked ready for collection.
		/// </summary>
		public delegate void PickListDelegate(bool complete, bool collect);
		private PickListDelegate _callback;
		private StockDto[] _stock;

		#endregion

		#region Properties

		public int DisplayOffset
		{
			get { return pnlHeader.Height; }
		}

		private bool LabelRequired { get; set; }

		#endregion

		#region Methods and Events

		/// <summary>
		/// The button text holds the state: Start begins work, and Finish either pauses a short
		/// activity or completes it, depending on the activity type and the button colour.
		/// </summary>
		private void btnAction_Click(object sender, EventArgs e)
		{
			if (btnAction.Text == "Start")
			{
				// Put-away is tested before the return-or-cancel case, so a cancelled put-away
				// logs a put-away start.
				if (_activity.TypeId == PickListType.PuttingAway)
					Gun.History.AddEvent(HistoryType.PutAwayStart, "Started Putting away", 
									string.Format("for activity {0}", _activity.ActivityId));
				else if (_activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
					Gun.History.AddEvent(HistoryType.ReturnStart, "Started Return", 
									string.Format("for activity {0}", _activity.ActivityId));
				else
					Gun.History.AddEvent(HistoryType.PickStart, "Started Pick", 
									string.Format("for activity {0}", _activity.ActivityId));

				// The button stays disabled until UpdateStatus sees a processed line, and until
				// then Deactivate still treats the activity as unstarted and resets it.
				btnAction.Enabled = false;
				btnAction.Text = "Finish";
				foreach (PickLine line in pnlList.Controls)
					line.IsActive = true;
			}
			else
			{
				// Yellow is set by LoadActivity or UpdateStatus when some line has fewer processed
				// than needed.
				if (btnAction.BackColor == Color.Yellow)
				{
					// In this branch the return-or-cancel test comes before put-away.
					if (_activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
					{
						var result = MessageBox.Show("Some items have not been Returned! " + 
											"This action will stay open.", "Finish...",
											MessageBoxButtons.YesNo, MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button1);
						if (result == DialogResult.No) return;
						var outstanding = Server.SetReturnPickStatus(_activity.ActivityId, Gun.UserId, 1, 0);
						// A non-positive result returns with no message; otherwise Deactivate
						// below skips its own status reset because the button is enabled and reads
						// Finish.
						if (outstanding <= 0) return;
						Gun.History.AddEvent(HistoryType.ReturnPause, "Return Paused", 
									string.Format("for activity {0}", _activity.ActivityId));
						Deactivate();
						_callback.Invoke(false, true);
						return;
					}

					if (_activity.TypeId == PickListType.PuttingAway)
					{
						var outstanding = Server.SetDeliveryPickStatus(_activity.ActivityId, Gun.UserId, 2);
						if (outstanding <= 0) return;
						Gun.History.AddEvent(HistoryType.PutAwayPause, "Putting Away Paused", 
									string.Format("for activity {0}", _activity.ActivityId));
						MessageBox.Show("Some items have not been put away! This action will stay open.", "Finish...",
										MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						_activity.StatusId = (int)PickStatus.Picking;
						Deactivate();
						_callback.Invoke(false, true);
						return;
					}

					// Yes treats the short pick as complete, No pauses it, and Cancel leaves
					// everything as it is; No is the default.
					var ans = MessageBox.Show("Some items have not been picked! Is this pick ready for collection?",
										"Finish...", MessageBoxButtons.YesNoCancel,
										MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (ans == DialogResult.Cancel) return;
					if (ans == DialogResult.No)
					{
  						_activity.StatusId = (int)PickStatus.Picking;
						Deactivate();
						// ans is always No here, so collect is false.
						_callback.Invoke(false, (ans == DialogResult.Yes));
						return;
					}
					if (ans == DialogResult.Yes)
					{
						// Turning the button green and re-entering skips this yellow branch and
						// runs the completion path below.
						btnAction.BackColor = Color.Green;
						btnAction_Click(sender, e);
						return;
					}
				}

				if (_activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
				{
					var outstanding = Server.SetReturnPickStatus(_activity.ActivityId, Gun.UserId, 4, 0);
					// A non-positive result returns without logging or ending.
					if (outstanding > 0)
						Gun.History.AddEvent(HistoryType.ReturnComplete, "Completed Return", 
										string.Format("for activity {0}", _activity.ActivityId));
					else
						return;
					End();
					return;
				}

				if (_activity.TypeId == PickListType.PuttingAway)
				{
					var outstanding = Server.SetDeliveryPickStatus(_activity.ActivityId, Gun.UserId, 3);
					if (outstanding > 0)
					{
						Gun.History.AddEvent(HistoryType.PutAwayComplete, "Completed putting away", 
									string.Format("for activity {0}", _activity.ActivityId));
						_activity.StatusId = (int)PickStatus.Picked;
						_status = 3;
						End();
						return;
					}

					// A failed completion keeps the screen open, so the quantities can be checked.
					MessageBox.Show("A problem was encountered. Please check the quantities put away", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}

				// An ordinary pick is not completed here: the delivery options panel replaces the
				// list and footer, and its OnFinished event calls End.
				Gun.Working("Loading delivery info");
				pnlList.Hide();
				deliveryOptions.SetPick(_activity, LabelRequired);
				deliveryOptions.Reset();
				deliveryOptions.Show();
				deliveryOptions.StartScanning();
				pnlFooter.Hide();
				Gun.Finished();
			}
		}

		/// <summary>
		/// No lower bound is kept here; on page 0 Populate shows pbFirst, which sits at the same
		/// location as this arrow.
		/// </summary>
		private void pbLeft_Click(object sender, EventArgs e)
		{
			_page--;
			Populate();
		}

		/// <summary>
		/// No upper bound is kept here; on the last page Populate shows pbLast, which sits at the
		/// same location as this arrow.
		/// </summary>
		private void pbRight_Click(object sender, EventArgs e)
		{
			_page++;
			Populate();
		}

		/// <summary>
		/// Saves the current scan handler, pushes Deactivate for the back menu and swaps in this
		/// control's handler while the scanner is disabled.
		/// </summary>
		public void Activate(PickListDelegate callback)
		{
			_callback = callback;
			_barCall = Gun.BarcodeScannedCallback;

			Gun.PushBackMenuCallback(Deactivate);
			Gun.DisableBarcodeScanner();
			Gun.BarcodeScannedCallback = BarcodeScanned;
			Gun.EnableBarcodeScanner();

			Show();
			BringToFront();
			Gun.GunStatus.Show();
		}

		public void BarcodeScanned(string code)
		{
			// Scans are ignored only while the button is enabled and reads Start; after Start they
			// are accepted even while the button is disabled.
			if (btnAction.Enabled && btnAction.Text != "Finish") return;
			Gun.GunStatus.Barcode = code;
			// A scan with no '+' is treated as a bare stock code. With a '+', the code must have
			// at least three parts, and only the third part is matched against the lines; fewer
			// parts match none.
			string[] split = (code.IndexOf("+") < 0) ? new[] { "", "", code } : code.Split('+');
			// Only the shown rows of the current page are searched, so a valid code for a line on
			// another page is reported as not valid.
			foreach (PickLine line in pnlList.Controls)
				if (split.Length > 2 && line.Visible && line.StockCode == split[2])
				{
					// The first matching visible row takes the scan.
					line.LoadStockCode();
					return;
				}

			MessageBox.Show("Not a valid stock code!", "Warning", MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Resets the server status only when the button reads Start or is disabled, that is before
		/// Start or before any line shows progress, then restores what Activate changed and reloads
		/// the activity list.
		/// </summary>
		private void Deactivate()
		{
			Gun.Working("Refreshing picks");
			Gun.MainMenu.Enabled = true;
			if (btnAction.Text == "Start" || !btnAction.Enabled)
			{
				int result;
				if (_activity.TypeId == PickListType.PuttingAway)
				{
					// The server result is stored as the activity's status as well as checked.
					result = _activity.StatusId = Server.SetDeliveryPickStatus(_activity.ActivityId, Gun.UserId, 1);
				}
				else if (_activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
				{
					result = _activity.StatusId = Server.SetReturnPickStatus(_activity.ActivityId, Gun.UserId, 1, 0);
				}
				else
				{
					result = _activity.StatusId = Server.SetPickStatus(_activity.ActivityId, Gun.UserId, 1, 0, false);
				}

				if (result <= 0)
				{
					Gun.Finished();
					var err = string.Format("Problem updating delivery {0}. Please inform IT.",
						_activity.ActivityId);
					MessageBox.Show(err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error,
									MessageBoxDefaultButton.Button1);
				}
			}

			SendToBack();
			Hide();
			Gun.BarcodeScannedCallback = _barCall;
			Gun.DisableBarcodeScanner();
			Gun.PopBackMenuCallback();
			Gun.ActivityList.Reload();
			Gun.Finished();
		}

		/// <summary>
		/// Deactivate runs first, so the scanner and back menu are restored before the caller is
		/// told the activity is complete.
		/// </summary>
		public void End()
		{
			Deactivate();
			_callback(true, true);
		}

		/// <summary>
		/// Compares totals, not each line: needs of 5 and 3 with 2 and 0 processed give 2, and any
		/// processed total equal to the needed total gives 3; an empty array gives 1.
		/// </summary>
		private int GetStatus()
		{
			var needed = 0;
			var got = 0;
			foreach (StockDto stock in _stock)
			{
				needed += stock.Needed;
				got += stock.Processed;
			}
			if (got == 0) return 1;	// New
			if (got == needed) return 3;	// Complete
			return 2;			// InProgress
		}

		/// <summary>
		/// Claims the activity on the server first; a negative result shows Too Late and backs out
		/// through Deactivate, while zero is let through. List and footer controls stay hidden
		/// until the stock has loaded.
		/// </summary>
		public void LoadActivity(PickDto activity, bool labelRequired)
		{
			_activity = activity;
			LabelRequired = labelRequired;
			Gun.MainMenu.Enabled = false;
			lblPick.Text = string.Format("{0}: {1}", _activity.ActivityId, _activity.Narrative);
			pnlFooter.Visible = true;
			deliveryOptions.Hide();
			deliveryOptions.Reset();
			pnlList.Hide();
			btnAction.Hide();
			pbFirst.Hide();
			pbLast.Hide();
			pbLeft.Hide();
			pbRight.Hide();
			lblPage.Hide();
			Gun.Working("Loading pick list");
			if (activity.TypeId == PickListType.PuttingAway)
			{
				if (Server.SetDeliveryPickStatus(_activity.ActivityId, Gun.UserId, 2) < 0)
				{
					Gun.Finished();
					MessageBox.Show("Pick in progress or completed!", "Too Late", MessageBoxButtons.OK,
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					Deactivate();
					return;
				}
			}
			else if (activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
			{
				if (Server.SetReturnPickStatus(_activity.ActivityId, Gun.UserId, 2, 0) < 0)
				{
					Gun.Finished();
					MessageBox.Show("Pick in progress or completed!", "Too Late", MessageBoxButtons.OK,
									MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					Deactivate();
					return;
				}
			}
			else if (Server.SetPickStatus(_activity.ActivityId, Gun.UserId, 2, 0, false) < 0)
			{
				Gun.Finished();
				MessageBox.Show("Pick in progress or completed!", "Too Late", MessageBoxButtons.OK,
								MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				Deactivate();
				return;
			}
			if (_activity.TypeId == PickListType.PuttingAway)
			{
				_stock = Server.GetPickAwayStock(activity.ActivityId);
			}
			else if (_activity.TypeId == PickListType.ReturnFromVan || _activity.IsCancel)
			{
				_stock = Server.GetReturnsStock(activity.ActivityId);
			}
			else
			{
				_stock = Server.GetPickStock(_activity.ActivityId);
			}
			Gun.Finished();
			// Missing or empty stock backs out the same way.
			if (_stock == null || _stock.Length <= 0)
			{
				MessageBox.Show("No stock items available!", "Warning", MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				Deactivate();
				return;
			}
			_status = GetStatus();
			// If neither this nor the two cases below apply, the button keeps the text, colour and
			// enabled state it had before.
			if (activity.StatusId == (int)PickStatus.Waiting || activity.StatusId == (int)PickStatus.InTransit)
			{
				btnAction.Enabled = true;
				btnAction.Text = "Start";
				btnAction.BackColor = Color.LightSteelBlue;
			}
			// Work already under way skips Start, and the back-menu callback on top is replaced
			// with null.
			if (_status == 2)
			{
				btnAction.Enabled = true;
				btnAction.Text = "Finish";
				btnAction.BackColor = Color.Yellow;
				Gun.PopBackMenuCallback();
				Gun.PushBackMenuCallback(null);
			}
			if (_status == 3)
			{
				btnAction.Enabled = true;
				btnAction.Text = "Finish";
				btnAction.BackColor = Color.Green;
				Gun.PopBackMenuCallback();
				Gun.PushBackMenuCallback(null);
			}

			_page = 0;
			// Ceiling of length over five: 12 lines give 16 / 5 = 3 pages, and 5 lines give 1.
			_last = (_stock.Length + 4) / 5;
			pnlList.Show();
			btnAction.Show();
			// With a single page the arrows and page label stay hidden, and Populate leaves them
			// untouched.
			if (_last > 1)
			{
				pbLeft.Show();
				pbRight.Show();
				lblPage.Show();
			}

			Populate();
		}

		/// <summary>
		/// Marks the row done, returns from the rack list to the task list and takes back the
		/// scanner; UpdateStatus runs between the two back-menu pops and may itself pop and push
		/// when the button was disabled.
		/// </summary>
		public void PickComplete(PickLine line)
		{
			line.Unselect();
			line.Status = 3;
			Gun.RackList.Hide();
			Gun.TaskList.BringToFront();
			Gun.BarcodeScannedCallback = BarcodeScanned;
			Gun.PopBackMenuCallback();
			UpdateStatus();
			Gun.PopBackMenuCallback();
			Gun.PushBackMenuCallback(null);
		}

		/// <summary>
		/// Row i shows item i + page * 5, so on page 2 of 12 items rows 0 and 1 show items 10 and
		/// 11 and rows 2 to 4 are hidden. pbFirst and pbLast are shown only on the first and last
		/// page, at the left and right arrows' locations.
		/// </summary>
		private void Populate()
		{
			for (var i = 0; i < 5; i++)
			{
				var n = i + _page * 5;
				if (n < _stock.Length)
				{
					// The flag is true when GetStatus found processed stock at load, or after a
					// completed put-away.
					_lines[i].LoadLine(_stock[n], null, _activity, _status > 1);
					_lines[i].IsActive = btnAction.Text != "Start";
					_lines[i].Show();
				}
				else
					_lines[i].Hide();
			}

			if (_last == 1) return;
			pbFirst.Visible = (_page == 0);
			lblPage.Text = string.Format("{0}/{1}", _page + 1, _last);
			pbLast.Visible = (_page + 1 == _last);
		}

		/// <summary>
		/// Checks each line: needs of 2 and 1 with 2 and 0 processed give progress but not ok, so
		/// an enabled yellow Finish. With nothing processed the button goes back to a disabled
		/// Start.
		/// </summary>
		private void UpdateStatus()
		{
			var ok = true;
			var progress = false;
			foreach (StockDto e in _stock)
			{
				if (e.Processed > 0)
					progress = true;
				if (e.Processed < e.Needed)
					ok = false;
			}
			// The back-menu swap happens only on the first progress after Start, while the button
			// is still disabled.
			if (!btnAction.Enabled)
				if (progress)
				{
					Gun.PopBackMenuCallback();
					Gun.PushBackMenuCallback(null);
				}
			btnAction.Enabled = progress;
			btnAction.Text = progress ? "Finish" : "Start";
			btnAction.BackColor = ok ? Color.Green : Color.Yellow;
		}

		#endregion

		#region Windows Forms Code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// pnlList and deliveryOptions fill the same area between header and footer, and the code
		/// shows one while hiding the other; pbFirst and pbLast share locations with pbLeft and
		/// pbRight.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof (PickList));
			this.pnlList = new System.Windows.Forms.Panel();
			this.pbPick = new System.Windows.Forms.PictureBox();
			this.lblPick = new System.Windows.Forms.Label();
			this.btnAction = new System.Windows.Forms.Button();
			this.pbRight = new System.Windows.Forms.PictureBox();
			this.pbLeft = new System.Windows.Forms.PictureBox();
			this.lblPage = new System.Windows.Forms.Label();
			this.pbFirst = new System.Windows.Forms.PictureBox();
			this.pbLast = new System.Windows.Forms.PictureBox();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.deliveryOptions = new Gunslinger.Controls.DeliveryOptions();
			this.pnlHeader.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// pnlList
			this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlList.Location = new System.Drawing.Point(0, 24);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(240, 164);
			// pbPick
			this.pbPick.Image = ((System.Drawing.Image)(resources.GetObject("pbPick.Image")));
			this.pbPick.Location = new System.Drawing.Point(0, 0);
			this.pbPick.Name = "pbPick";
			this.pbPick.Size = new System.Drawing.Size(24, 24);
			this.pbPick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// lblPick
			this.lblPick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPick.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblPick.Location = new System.Drawing.Point(33, 2);
			this.lblPick.Name = "lblPick";
			this.lblPick.Size = new System.Drawing.Size(204, 20);
			this.lblPick.Text = "Pick";
			// btnAction
			this.btnAction.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnAction.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.btnAction.Location = new System.Drawing.Point(2, 2);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(100, 24);
			this.btnAction.TabIndex = 3;
			this.btnAction.Text = "Start";
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// pbRight
			this.pbRight.Image = ((System.Drawing.Image)(resources.GetObject("pbRight.Image")));
			this.pbRight.Location = new System.Drawing.Point(212, 2);
			this.pbRight.Name = "pbRight";
			this.pbRight.Size = new System.Drawing.Size(24, 24);
			this.pbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbRight.Click += new System.EventHandler(this.pbRight_Click);
			// pbLeft
			this.pbLeft.Image = ((System.Drawing.Image)(resources.GetObject("pbLeft.Image")));
			this.pbLeft.Location = new System.Drawing.Point(148, 2);
			this.pbLeft.Name = "pbLeft";
			this.pbLeft.Size = new System.Drawing.Size(24, 24);
			this.pbLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLeft.Click += new System.EventHandler(this.pbLeft_Click);
			// lblPage
			this.lblPage.Location = new System.Drawing.Point(172, 6);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(40, 16);
			this.lblPage.Text = "99/99";
			this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// pbFirst
			this.pbFirst.Image = ((System.Drawing.Image)(resources.GetObject("pbFirst.Image")));
			this.pbFirst.Location = new System.Drawing.Point(148, 2);
			this.pbFirst.Name = "pbFirst";
			this.pbFirst.Size = new System.Drawing.Size(24, 24);
			this.pbFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// pbLast
			this.pbLast.Image = ((System.Drawing.Image)(resources.GetObject("pbLast.Image")));
			this.pbLast.Location = new System.Drawing.Point(212, 2);
			this.pbLast.Name = "pbLast";
			this.pbLast.Size = new System.Drawing.Size(24, 24);
			this.pbLast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// pnlHeader
			this.pnlHeader.BackColor = System.Drawing.Color.LightGray;
			this.pnlHeader.Controls.Add(this.pbPick);
			this.pnlHeader.Controls.Add(this.lblPick);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(240, 24);
			// pnlFooter
			this.pnlFooter.BackColor = System.Drawing.Color.LightGray;
			this.pnlFooter.Controls.Add(this.pbLast);
			this.pnlFooter.Controls.Add(this.pbFirst);
			this.pnlFooter.Controls.Add(this.pbRight);
			this.pnlFooter.Controls.Add(this.lblPage);
			this.pnlFooter.Controls.Add(this.pbLeft);
			this.pnlFooter.Controls.Add(this.btnAction);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 188);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(240, 28);
			// deliveryOptions
			this.deliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deliveryOptions.Location = new System.Drawing.Point(0, 24);
			this.deliveryOptions.Name = "deliveryOptions";
			this.deliveryOptions.Size = new System.Drawing.Size(240, 164);
			this.deliveryOptions.TabIndex = 10;
			this.deliveryOptions.OnFinished += new Gunslinger.Controls.DeliveryOptions.Finished(this.End);
			// PickList
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.LightGray;
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.deliveryOptions);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.pnlHeader);
			this.Name = "PickList";
			this.Size = new System.Drawing.Size(240, 216);
			this.pnlHeader.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Panel pnlList;
		private IContainer components;
		private PictureBox pbPick;
		private Label lblPick;
		private Button btnAction;
		private PictureBox pbRight;
		private PictureBox pbLeft;
		private Label lblPage;
		private PictureBox pbFirst;
		private PictureBox pbLast;
		private Panel pnlHeader;
		private Panel pnlFooter;
		/// <summary>
		/// Shown in place of the list at an ordinary pick's Finish; its OnFinished event is handled
		/// by End.
		/// </summary>
		private DeliveryOptions deliveryOptions;

		#endregion
	}
}
