/*
 * A user control that shows a mode's consignments four to a page and, in Dispatch mode, dispatches
 * scanned or manually chosen consignments against a selected courier. Activate sets the mode,
 * heading and icon, then either loads the list straight away or, for Dispatch, fills the courier
 * box and waits for a selection, which triggers the load. Consignments, the two page numbers and
 * SelectedCourierId are shared by the loaders, the paging handlers and the scanner path, and each
 * reload resets to page one. Deactivate undoes the scanner hookup and back-menu push made by
 * Activate and raises Deactivated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
  public partial class ConsignmentList : UserControl
  {
    public event EventHandler Deactivated;
    
    private ConsignmentMode CurrentMode { get; set; }
    private ConsignDto[] Consignments { get; set; }
    private int SelectedCourierId { get; set; }

    /// <summary>
    /// One-based page number, kept between 1 and PageUpperLimit by the paging handlers.
    /// </summary>
    private int PageBeingShown { get; set; }
    private int PageUpperLimit { get; set; }

    private const int LinesPerPage = 4;

    public ConsignmentList()
    {
      InitializeComponent();
    }

    #region Event Handlers
    protected virtual void OnDeactivated(EventArgs e)
    {
      if (Deactivated != null)
      {
        Deactivated(this, e);
      }
    }

    void cboCouriers_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateConsignments();
    }

    private void pbNext_Click(object sender, EventArgs e)
    {
      // Equality is enough because every reload resets PageBeingShown to 1 and this handler never
      // steps past the limit.
      if (PageBeingShown == PageUpperLimit)
      {
        return;
      }

      PageBeingShown += 1;

      UpdateDisplayList();
    }

    private void pbPrev_Click(object sender, EventArgs e)
    {
      if (PageBeingShown == 1)
      {
        return;
      }

      PageBeingShown -= 1;

      UpdateDisplayList();
    }
    #endregion

    #region Common Methods
    public void Activate(ConsignmentMode mode)
    {
      CurrentMode = mode;

      // The default setup is to populate a list of consignments
      // In the case of Dispatch we need the couriers to be populated
      // before activation.

      Consignments = null;
      // A courier chosen in an earlier dispatch is forgotten, so no other mode dispatches.
      SelectedCourierId = 0;

      // An unknown mode throws after CurrentMode and Consignments have already been reset, and
      // before the scanner or back menu are touched.
      switch (CurrentMode)
      {
        case ConsignmentMode.Pick:
          lblHeading.Text = "Pick Consignments";
          pbPick.BringToFront();
          break;

        case ConsignmentMode.Configure:
          lblHeading.Text = "Configure Consignments";
          pbConfig.BringToFront();
          break;

        case ConsignmentMode.Dispatch:
          lblHeading.Text = "Dispatch Consignments";
          pbDispatch.BringToFront();
          break;

        case ConsignmentMode.Collect:
          lblHeading.Text = "Collect Consignments";
          pbDispatch.BringToFront();
          break;

        case ConsignmentMode.PickAndPack:
          lblHeading.Text = "Order Fulfilment";
          pbPack.BringToFront();
          break;

        default:
          throw new Exception("Mode not handled!");
      }

      // If couriers cannot be fetched, Activate returns early: the scanner is not enabled, no
      // back-menu callback is pushed and the control is not shown.
      if (CurrentMode == ConsignmentMode.Dispatch)
      {
        if (!PopulateCouriers())
        {
          return;
        }
      }
      else
      {
        UpdateConsignments();
      }

      // Check the scanner state - it needs enabling for this if possible
      if (Gun.ScannerIsAvailable)
      {
        Gun.BarcodeScannedCallback = ScannerCallback;
        Gun.EnableBarcodeScanner();
      }

      // Paired with PopBackMenuCallback in Deactivate, so the back menu returns here to close the
      // list.
      Gun.PushBackMenuCallback(Deactivate);

      this.BringToFront();
      this.Show();
    }

    public void CallbackTarget()
    {
      UpdateConsignments();
    }
    
    public void Deactivate()
    {
      if (Gun.ScannerIsAvailable)
      {
        Gun.DisableBarcodeScanner();
        Gun.BarcodeScannedCallback = null;
      }

      // PopulateCouriers subscribes on every Dispatch activation, so removing the handler here
      // stops it from being attached twice; in other modes nothing was attached and the removal
      // does nothing.
      cboCouriers.SelectedIndexChanged -= cboCouriers_SelectedIndexChanged;

      Gun.PopBackMenuCallback();

      this.SendToBack();
      this.Hide();

      OnDeactivated(new EventArgs());
    }

    private bool PopulateCouriers()
    {
      if (CurrentMode == ConsignmentMode.Dispatch)
      {
        // Start off with fetching the couriers
        var couriers = Server.GetActiveCouriers();
        if (couriers == null)
        {
          // No list available!
          pnlCourier.Visible = false;
          MessageBox.Show("List of couriers not available!", "Error",
            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
          return false;
        }

        // The handler is attached only after the data source is set and the selection is cleared,
        // so binding the list does not trigger a load; UpdateConsignments runs once the user picks
        // a courier.
        cboCouriers.DataSource = couriers;
        cboCouriers.SelectedItem = null;
        this.SelectedCourierId = 0;

        pnlCourier.Visible = true;
        cboCouriers.Enabled = true;
      }
      else
      {
        pnlCourier.Visible = false;
        cboCouriers.Enabled = false;
      }

      // Either way, don't show the process panel until the courier is selected
      pnlProcess.Visible = false;

      // Start listening for the new selection
      cboCouriers.SelectedIndexChanged += cboCouriers_SelectedIndexChanged;

      return true;
    }

    /// <summary>
    /// Also used as ManualCallback by each displayed line. A zero courier id means no courier has
    /// been picked, so nothing is dispatched.
    /// </summary>
    private void ScannerCallback(string barcode)
    {
      // Any scanner callback is undertaken in 'dispatch' mode
      if (SelectedCourierId == 0)
      {
        return;
      }

      Gun.Working("Checking barcode");

      // Check that we have a valid ref against this courier
      int consId = Server.GetConsignmentIdFromBarcode(barcode, SelectedCourierId);
      // A non-positive id means the barcode matched no consignment for the selected courier.
      if (consId <= 0)
      {
        // Callback mode uses dialogs
        Gun.Finished();
        MessageBox.Show(String.Format("Consignment reference {0} could not be found!", barcode), "Error",
          MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        return;
      }

      Gun.Working("Dispatching consignment");

      // Attempt to dispatch
      var ids = Server.DispatchConsignmentRemainingId(consId, this.SelectedCourierId);
      // On success the server returns the ids still awaiting dispatch, which replace the current
      // list below.
      if (ids == null)
      {
        // Callback mode uses dialogs
        Gun.Finished();
        MessageBox.Show("The consignment could not be dispatched!", "Error",
          MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        return;
      }
      
      Gun.Working("Refreshing list");

      // Simple operation now is to remove the dispatched consignments and
      // replace with the ones that just came off
      this.Consignments = RefreshConsignments(ids.ToList());

      // Redraw the list
      PageBeingShown = 1;
      // Integer division truncates toward zero, so 9 consignments give (8/4)+1 = 3 pages and an
      // empty list gives (-1/4)+1 = 1 page.
      PageUpperLimit = ((Consignments.Length - 1) / LinesPerPage) + 1;
      UpdateDisplayList();

      Gun.Finished();
    }

    /// <summary>
    /// Keeps existing entries whose ids remain, drops the rest and fetches only ids not already
    /// held, appending them at the end. For current {1,2,3} and ids {2,3,5}, 1 is dropped and only
    /// 5 is fetched, giving {2,3,5}; if that fetch returns null the new ids are simply left out.
    /// </summary>
    private ConsignDto[] RefreshConsignments(List<int> ids)
    {
      var conList = new List<ConsignDto>(Consignments);

      // Remove the consignments whose ids are no longer in the list
      foreach (var con in Consignments)
      {
        if (!ids.Contains(con.Id))
        {
          conList.Remove(con);
        }
      }

      // Now the remaining id's are the new, fetch them specifically
      var remainingIds = ids.Where(id => conList.All(c => c.Id != id)).ToList();

      var consArr = Server.GetConsignmentsForIds(remainingIds.ToArray());
      if (consArr != null)
      {
        conList.AddRange(consArr.ToList());
      }

      return conList.ToArray();
    }

    /// <summary>
    /// Any failure, such as casting a null courier selection in Dispatch mode, is logged and the
    /// panels are left as they were, while Gun.Finished still runs.
    /// </summary>
    private void UpdateConsignments()
    {
      try
      {
        Gun.Working("Loading consignments");

        switch (CurrentMode)
        {
          case ConsignmentMode.Pick:
            Consignments = Server.GetPendingConsignments(Gun.WarehouseId);
            break;

          case ConsignmentMode.Configure:
            Consignments = Server.GetPickedConsignments(Gun.WarehouseId);
            break;

          case ConsignmentMode.Dispatch:
            SelectedCourierId = ((CourierDTO)cboCouriers.SelectedItem).Id;
            Consignments = Server.GetDispatchConsignments(SelectedCourierId);
            break;

          case ConsignmentMode.Collect:
            Consignments = Server.GetCollectConsignments(Gun.WarehouseId);
            break;

          case ConsignmentMode.PickAndPack:
            Consignments = Server.GetPickAndPackConsignments(Gun.WarehouseId);
            break;
        }
        
        // A null result becomes an empty array so the page count and UpdateDisplayList can rely on
        // a non-null list.
        if (Consignments == null)
        {
          Consignments = new ConsignDto[] { };
        }

        PageBeingShown = 1;
        PageUpperLimit = ((Consignments.Length - 1) / LinesPerPage) + 1;

        UpdateDisplayList();

        // After a load the courier picker is hidden and locked, so choosing another courier needs
        // a fresh Activate.
        cboCouriers.Enabled = false;
        pnlCourier.Visible = false;
        pnlProcess.Visible = true;
      }
      catch (Exception ex)
      {
        Logging.SaveException(ex, CurrentMode.ToString());
      }
      finally
      {
        Gun.Finished();
      }
    }

    /// <summary>
    /// Disposing a child also removes it from pnlList.Controls, which is why the loop always takes
    /// index 0 and still ends.
    /// </summary>
    private void UpdateDisplayList()
    {
      while (pnlList.Controls.Count > 0) pnlList.Controls[0].Dispose();

      if (Consignments.Length == 0)
      {
        pbNext.Visible = false;
        pbPrev.Visible = false;
        lblPage.Visible = false;
        lblNoData.Visible = true;

        return;
      }

      // Show paging controls and calculate the layout
      pbNext.Visible = true;
      pbPrev.Visible = true;
      lblPage.Visible = true;
      lblNoData.Visible = false;

      // For page 3 of 9 consignments, currentRow is 8 and lastRow is min(11, 8) = 8, so a single
      // line is drawn.
      int currentRow = (PageBeingShown - 1) * LinesPerPage;
      int lastRow = Math.Min((currentRow + LinesPerPage) - 1, Consignments.Length - 1);

      int posInPanel = 0;
      for (int rIndex = currentRow; rIndex <= lastRow; rIndex++)
      {
        var line = new ConsignmentLine();
        line.LoadConsignment(Consignments[rIndex], CurrentMode);
        line.ManualCallback = ScannerCallback;
        // Only Configure lines get a callback, and it reloads the whole list from the server and
        // returns to page one.
        if (CurrentMode == ConsignmentMode.Configure)
        {
          line.Callback = CallbackTarget;
        }
        else
        {
          line.Callback = null;
        }

        pnlList.Controls.Add(line);
        // Lines are stacked by their own heights rather than by a fixed row size.
        line.Top = posInPanel;

        posInPanel += line.Height;
      }

      lblPage.Text = String.Format("{0}/{1}", PageBeingShown, PageUpperLimit);
    }
    #endregion
  }
}
