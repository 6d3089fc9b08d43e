/*
 * Shows one rack location for a stock item as a row with an icon, the location reference and a
 * quantity. LoadLocation fills the row and stores a mode. Select checks the quantity against the
 * server before highlighting the row, and Unselect removes the highlight. The row stretches to its
 * parent's width and follows the parent's resizes. Tapping the icon passes location and stock
 * codes to Gun.BarcodeScanned.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{   public class RackLine: 
        System.Windows.Forms.UserControl
    {   private System.ComponentModel.IContainer components;
		     private System.Windows.Forms.Panel pnlIcon;
        /// <summary>
        /// Set by LoadLocation; Select multiplies the icon panel height by it to pick which row of
        /// the icon image is shown.
        /// </summary>
        private int Mode{ get; set; }
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblLocation;
        /// <summary>
        /// The image is 48x48 inside a 24x24 panel, so only one quarter is visible; Select and
        /// Unselect choose the quarter by moving the image.
        /// </summary>
        private System.Windows.Forms.PictureBox pbIcon;
        		
        public int StockId { get; set; }
        public LocationDto RackLocation { get; set; }
        /// <summary>
        /// Remembers which parent's Resize event is hooked, so it can be unhooked when the row
        /// moves to another parent.
        /// </summary>
        private Control _parent;
        
        public RackLine(){ 			
			InitializeComponent(); }
        
        protected override void Dispose(bool disposing)
        {   if(disposing && components!=null)
            {   components.Dispose();  }
            base.Dispose(disposing);  }
        
        private void InitializeComponent()
        {   System.ComponentModel.ComponentResourceManager resources
                       = new System.ComponentModel.ComponentResourceManager(typeof(RackLine));
            pnlIcon= new System.Windows.Forms.Panel();
            pbIcon= new System.Windows.Forms.PictureBox();
            lblQuantity= new System.Windows.Forms.Label();
            lblLocation= new System.Windows.Forms.Label();
            pnlIcon.SuspendLayout();
            SuspendLayout();
            
            pnlIcon.Controls.Add(pbIcon);
            pnlIcon.Location= new Point(0, 0);
            pnlIcon.Name= "pnlIcon";
            pnlIcon.Size= new Size(24, 24);
            
            pbIcon.Image= (Image)resources.GetObject("pbIcon.Image");
            pbIcon.Location= new Point(0, 0);
            pbIcon.Name= "pbIcon";
            pbIcon.Size= new Size(48, 48);
            pbIcon.SizeMode= PictureBoxSizeMode.StretchImage;
            pbIcon.Click+= new EventHandler(pbIcon_Click);
            
            lblQuantity.BackColor= Color.White;
            lblQuantity.Font= new Font("Tahoma", 14F, FontStyle.Bold);
            lblQuantity.Location= new Point(160, 0);
            lblQuantity.Name= "lblQuantity";
            lblQuantity.Size= new Size(80, 24);
            lblQuantity.Text= "100000";
            lblQuantity.TextAlign= ContentAlignment.TopRight;
            
            lblLocation.BackColor= Color.White;
            lblLocation.Font= new Font("Tahoma", 12F, FontStyle.Bold);
            lblLocation.Location= new Point(24, 0);
            lblLocation.Name= "lblLocation";
            lblLocation.Size= new Size(136, 24);
            lblLocation.Text= "Location";
            
            AutoScaleDimensions= new SizeF(96F, 96F);
            AutoScaleMode= AutoScaleMode.Dpi;
            BackColor= Color.Black;
            Controls.Add(lblLocation);
            Controls.Add(lblQuantity);
            Controls.Add(pnlIcon);
            Name= "RackLine";
            Size= new Size(240, 25);
            Click+= new EventHandler(RackLine_Click);
            pnlIcon.ResumeLayout(false);
            ResumeLayout(false);  }
        
        /// <summary>
        /// Must run before Select, Pick or pbIcon_Click, which all read RackLocation. The grey
        /// colours mark the row as unselected.
        /// </summary>
        public void LoadLocation(LocationDto dto, int mode)
        {   RackLocation= dto;
            Mode= mode;
            lblQuantity.Text= RackLocation.Quantity.ToString();
            lblLocation.Text= dto.Ref;
            lblLocation.ForeColor= Color.DarkGray;
            lblQuantity.ForeColor= Color.DarkGray;  }
        
        protected override void OnParentChanged(EventArgs e)
        {   base.OnParentChanged(e);
          // The old parent's handler goes with it, so only the current parent sizes the row.
          if(_parent!=null) _parent.Resize-= new EventHandler(AdjustWidth);
          _parent= Parent;

          if(Parent!=null)
          {   Parent.Resize+= new EventHandler(AdjustWidth);
              // Sizes the row at once instead of waiting for the parent's first resize.
              AdjustWidth(null, e);  }  }
        
        private void AdjustWidth(object o, EventArgs e)
        {  if (Parent != null)
           {   	Width = Parent.ClientRectangle.Width;
								// With a parent 240 wide, the location label gets 240 - 24 - 80 =
								// 136, and the quantity label moves to 24 + 136 = 160.
								lblLocation.Width= 
												Width - pnlIcon.Width - lblQuantity.Width;
								lblQuantity.Left= lblLocation.Left + lblLocation.Width;  }}
				
			
		  private void RackLine_Click(object sender, EventArgs e)
		  {  }
		
      public void Pick(int quantity)
      {  RackLocation.Quantity -= quantity;
         lblQuantity.Text= RackLocation.Quantity.ToString();  }

      public void ResetQuantity(int quantity)
      {  RackLocation.Quantity= quantity;
         lblQuantity.Text= quantity.ToString();  }
      
		  public void Select()
		  {   try
        {   var available 
                       = Server.AvailableToPickInLocation(StockId, RackLocation.LocationId);
            
            // Null means the server gave no level; the row then returns without being highlighted.
            // A different value is shown to the user, then replaces the local quantity.
            if (available.HasValue)
            {  if(available!= RackLocation.Quantity)
               {  MessageBox.Show(string.Format
                          ("Quantity in location has changed from {0} to {1}!", RackLocation.Quantity, available), "Warning", MessageBoxButtons.OK, 
                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                  RackLocation.Quantity= available.Value;
                  lblQuantity.Text= available.ToString();  }  }
            else
            {  MessageBox.Show("Unable to confirm stock level!", "Error", 
                       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
               return;  }}
        catch(Exception e)
        {   Logging.SaveException(e, "RackLine.Select getting available stock in location", Gun.UserId.ToString());  }
         
			  // Reached with a matching or corrected quantity, and also after an exception, which
			  // is only logged. Mode 1 gives Top -24 and Left -24, the lower-right quarter; mode 0
			  // gives the upper-right quarter.
			  pbIcon.Top   = -pnlIcon.Height * Mode;
			  pbIcon.Left  = -pnlIcon.Width;
			  lblLocation.ForeColor= Color.Green;
			  lblQuantity.ForeColor= Color.Green;  }
		
		  public void Unselect()
      {   pbIcon.Top= 0;
			    pbIcon.Left= 0;
			    lblLocation.ForeColor= Color.DarkGray;
			    lblQuantity.ForeColor= Color.DarkGray;  }
      
      public void Unselect(int quantity)
		  {   RackLocation.Quantity= quantity;
				  lblQuantity.Text= RackLocation.Quantity.ToString();
				  Unselect();  }

			private void pbIcon_Click(object sender, EventArgs e)
		  {  if (Gun.ScannerIsAvailable & Gun.ScanningIsEnforced)
		     {  MessageBox.Show("Please use the scanner", "Note", MessageBoxButtons.OK,
		                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		        return;  }
		     
		    // The location code goes first, then the stock id, each as a prefixed string.
		    Gun.BarcodeScanned("WHL+" + RackLocation.LocationId.ToString());     
		    Gun.BarcodeScanned("SID+" + StockId.ToString()); }}}
