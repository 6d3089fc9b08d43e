namespace Gunslinger.Controls
{
    partial class FunctionList
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionList));
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.pnlPickPack = new System.Windows.Forms.Panel();
            this.lblPickPack = new System.Windows.Forms.Label();
            this.pnlVanConsign = new System.Windows.Forms.Panel();
            this.lblVanConsign = new System.Windows.Forms.Label();
            this.pnlConfigConsignment = new System.Windows.Forms.Panel();
            this.lblConfigConsignment = new System.Windows.Forms.Label();
            this.pnlPickConsignment = new System.Windows.Forms.Panel();
            this.lblPickConsignment = new System.Windows.Forms.Label();
            this.pnlConsignments = new System.Windows.Forms.Panel();
            this.lblConsignments = new System.Windows.Forms.Label();
            this.pbConsignment = new System.Windows.Forms.PictureBox();
            this.pblCount = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.pbReturnCount = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlReturns = new System.Windows.Forms.Panel();
            this.lblReturns = new System.Windows.Forms.Label();
            this.pbReturn = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlLocator = new System.Windows.Forms.Panel();
            this.lblLocator = new System.Windows.Forms.Label();
            this.pbStockLocate = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlPutAway = new System.Windows.Forms.Panel();
            this.lblPutAway = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.lblCheck = new System.Windows.Forms.Label();
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.pnlCollect = new System.Windows.Forms.Panel();
            this.lblCollect = new System.Windows.Forms.Label();
            this.pbCollect = new System.Windows.Forms.PictureBox();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.lblMovement = new System.Windows.Forms.Label();
            this.pbMove = new System.Windows.Forms.PictureBox();
            this.pnlPicks = new System.Windows.Forms.Panel();
            this.lblPicks = new System.Windows.Forms.Label();
            this.pbPicks = new System.Windows.Forms.PictureBox();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.lblAddStock = new System.Windows.Forms.Label();
            this.pbAdd = new System.Windows.Forms.PictureBox();
            this.pbGun = new System.Windows.Forms.PictureBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.camPickPack = new Gunslinger.Controls.Cameleon();
            this.camVanConsign = new Gunslinger.Controls.Cameleon();
            this.canConsignConfig = new Gunslinger.Controls.Cameleon();
            this.canConsignPick = new Gunslinger.Controls.Cameleon();
            this.pnlSelect.SuspendLayout();
            this.pnlPickPack.SuspendLayout();
            this.pnlVanConsign.SuspendLayout();
            this.pnlConfigConsignment.SuspendLayout();
            this.pnlPickConsignment.SuspendLayout();
            this.pnlConsignments.SuspendLayout();
            this.pblCount.SuspendLayout();
            this.pnlReturns.SuspendLayout();
            this.pnlLocator.SuspendLayout();
            this.pnlPutAway.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlCollect.SuspendLayout();
            this.pnlMove.SuspendLayout();
            this.pnlPicks.SuspendLayout();
            this.pnlAdd.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.pnlPickPack);
            this.pnlSelect.Controls.Add(this.pnlVanConsign);
            this.pnlSelect.Controls.Add(this.pnlConfigConsignment);
            this.pnlSelect.Controls.Add(this.pnlPickConsignment);
            this.pnlSelect.Controls.Add(this.pnlConsignments);
            this.pnlSelect.Controls.Add(this.pblCount);
            this.pnlSelect.Controls.Add(this.pnlReturns);
            this.pnlSelect.Controls.Add(this.pnlLocator);
            this.pnlSelect.Controls.Add(this.pnlPutAway);
            this.pnlSelect.Controls.Add(this.pnlCheck);
            this.pnlSelect.Controls.Add(this.pnlCollect);
            this.pnlSelect.Controls.Add(this.pnlMove);
            this.pnlSelect.Controls.Add(this.pnlPicks);
            this.pnlSelect.Controls.Add(this.pnlAdd);
            this.pnlSelect.Location = new System.Drawing.Point(0, 28);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(223, 476);
            // 
            // pnlPickPack
            // 
            this.pnlPickPack.Controls.Add(this.camPickPack);
            this.pnlPickPack.Controls.Add(this.lblPickPack);
            this.pnlPickPack.Location = new System.Drawing.Point(2, 308);
            this.pnlPickPack.Name = "pnlPickPack";
            this.pnlPickPack.Size = new System.Drawing.Size(236, 32);
            this.pnlPickPack.Click += new System.EventHandler(this.PickAndPack_Click);
            // 
            // lblPickPack
            // 
            this.lblPickPack.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblPickPack.Location = new System.Drawing.Point(36, 6);
            this.lblPickPack.Name = "lblPickPack";
            this.lblPickPack.Size = new System.Drawing.Size(185, 20);
            this.lblPickPack.Text = "Order Fulfilment";
            // 
            // pnlVanConsign
            // 
            this.pnlVanConsign.Controls.Add(this.camVanConsign);
            this.pnlVanConsign.Controls.Add(this.lblVanConsign);
            this.pnlVanConsign.Location = new System.Drawing.Point(2, 444);
            this.pnlVanConsign.Name = "pnlVanConsign";
            this.pnlVanConsign.Size = new System.Drawing.Size(236, 32);
            this.pnlVanConsign.Click += new System.EventHandler(this.ConsignCollect_Click);
            // 
            // lblVanConsign
            // 
            this.lblVanConsign.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblVanConsign.Location = new System.Drawing.Point(36, 6);
            this.lblVanConsign.Name = "lblVanConsign";
            this.lblVanConsign.Size = new System.Drawing.Size(190, 20);
            this.lblVanConsign.Text = "Collect Consignment";
            // 
            // pnlConfigConsignment
            // 
            this.pnlConfigConsignment.Controls.Add(this.canConsignConfig);
            this.pnlConfigConsignment.Controls.Add(this.lblConfigConsignment);
            this.pnlConfigConsignment.Location = new System.Drawing.Point(2, 376);
            this.pnlConfigConsignment.Name = "pnlConfigConsignment";
            this.pnlConfigConsignment.Size = new System.Drawing.Size(236, 32);
            this.pnlConfigConsignment.Click += new System.EventHandler(this.ConfigConsignment_Click);
            // 
            // lblConfigConsignment
            // 
            this.lblConfigConsignment.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblConfigConsignment.Location = new System.Drawing.Point(36, 6);
            this.lblConfigConsignment.Name = "lblConfigConsignment";
            this.lblConfigConsignment.Size = new System.Drawing.Size(189, 20);
            this.lblConfigConsignment.Text = "Configure Consignments";
            // 
            // pnlPickConsignment
            // 
            this.pnlPickConsignment.Controls.Add(this.canConsignPick);
            this.pnlPickConsignment.Controls.Add(this.lblPickConsignment);
            this.pnlPickConsignment.Location = new System.Drawing.Point(2, 342);
            this.pnlPickConsignment.Name = "pnlPickConsignment";
            this.pnlPickConsignment.Size = new System.Drawing.Size(236, 32);
            this.pnlPickConsignment.Click += new System.EventHandler(this.PickConsignment_Click);
            // 
            // lblPickConsignment
            // 
            this.lblPickConsignment.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblPickConsignment.Location = new System.Drawing.Point(36, 6);
            this.lblPickConsignment.Name = "lblPickConsignment";
            this.lblPickConsignment.Size = new System.Drawing.Size(185, 20);
            this.lblPickConsignment.Text = "Pick by Consignment";
            // 
            // pnlConsignments
            // 
            this.pnlConsignments.Controls.Add(this.lblConsignments);
            this.pnlConsignments.Controls.Add(this.pbConsignment);
            this.pnlConsignments.Location = new System.Drawing.Point(2, 410);
            this.pnlConsignments.Name = "pnlConsignments";
            this.pnlConsignments.Size = new System.Drawing.Size(236, 32);
            this.pnlConsignments.Click += new System.EventHandler(this.DispatchConsignments_Click);
            // 
            // lblConsignments
            // 
            this.lblConsignments.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblConsignments.Location = new System.Drawing.Point(36, 6);
            this.lblConsignments.Name = "lblConsignments";
            this.lblConsignments.Size = new System.Drawing.Size(190, 20);
            this.lblConsignments.Text = "Dispatch Consignments";
            // 
            // pbConsignment
            // 
            this.pbConsignment.Image = ((System.Drawing.Image)(resources.GetObject("pbConsignment.Image")));
            this.pbConsignment.Location = new System.Drawing.Point(3, 0);
            this.pbConsignment.Name = "pbConsignment";
            this.pbConsignment.Size = new System.Drawing.Size(32, 32);
            this.pbConsignment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbConsignment.Click += new System.EventHandler(this.DispatchConsignments_Click);
            // 
            // pblCount
            // 
            this.pblCount.Controls.Add(this.lblCount);
            this.pblCount.Controls.Add(this.pbReturnCount);
            this.pblCount.Controls.Add(this.label10);
            this.pblCount.Location = new System.Drawing.Point(2, 274);
            this.pblCount.Name = "pblCount";
            this.pblCount.Size = new System.Drawing.Size(236, 32);
            this.pblCount.Click += new System.EventHandler(this.ReturnCount_Click);
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCount.Location = new System.Drawing.Point(36, 7);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(180, 20);
            this.lblCount.Text = "Return Count";
            // 
            // pbReturnCount
            // 
            this.pbReturnCount.Image = ((System.Drawing.Image)(resources.GetObject("pbReturnCount.Image")));
            this.pbReturnCount.Location = new System.Drawing.Point(3, 0);
            this.pbReturnCount.Name = "pbReturnCount";
            this.pbReturnCount.Size = new System.Drawing.Size(32, 32);
            this.pbReturnCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbReturnCount.Click += new System.EventHandler(this.ReturnCount_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(34, -21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(199, 20);
            this.label10.Text = "Add Stock to Location";
            // 
            // pnlReturns
            // 
            this.pnlReturns.Controls.Add(this.lblReturns);
            this.pnlReturns.Controls.Add(this.pbReturn);
            this.pnlReturns.Controls.Add(this.label8);
            this.pnlReturns.Location = new System.Drawing.Point(2, 240);
            this.pnlReturns.Name = "pnlReturns";
            this.pnlReturns.Size = new System.Drawing.Size(236, 32);
            this.pnlReturns.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblReturns
            // 
            this.lblReturns.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblReturns.Location = new System.Drawing.Point(36, 7);
            this.lblReturns.Name = "lblReturns";
            this.lblReturns.Size = new System.Drawing.Size(180, 20);
            this.lblReturns.Text = "Returns";
            // 
            // pbReturn
            // 
            this.pbReturn.Image = ((System.Drawing.Image)(resources.GetObject("pbReturn.Image")));
            this.pbReturn.Location = new System.Drawing.Point(3, 0);
            this.pbReturn.Name = "pbReturn";
            this.pbReturn.Size = new System.Drawing.Size(32, 32);
            this.pbReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(34, -21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(199, 20);
            this.label8.Text = "Add Stock to Location";
            // 
            // pnlLocator
            // 
            this.pnlLocator.Controls.Add(this.lblLocator);
            this.pnlLocator.Controls.Add(this.pbStockLocate);
            this.pnlLocator.Controls.Add(this.label6);
            this.pnlLocator.Location = new System.Drawing.Point(2, 206);
            this.pnlLocator.Name = "pnlLocator";
            this.pnlLocator.Size = new System.Drawing.Size(236, 32);
            this.pnlLocator.Click += new System.EventHandler(this.Locate_Click);
            // 
            // lblLocator
            // 
            this.lblLocator.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLocator.Location = new System.Drawing.Point(36, 7);
            this.lblLocator.Name = "lblLocator";
            this.lblLocator.Size = new System.Drawing.Size(180, 20);
            this.lblLocator.Text = "Stock Locator";
            // 
            // pbStockLocate
            // 
            this.pbStockLocate.Image = ((System.Drawing.Image)(resources.GetObject("pbStockLocate.Image")));
            this.pbStockLocate.Location = new System.Drawing.Point(3, 0);
            this.pbStockLocate.Name = "pbStockLocate";
            this.pbStockLocate.Size = new System.Drawing.Size(32, 32);
            this.pbStockLocate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbStockLocate.Click += new System.EventHandler(this.Locate_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(34, -21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 20);
            this.label6.Text = "Add Stock to Location";
            // 
            // pnlPutAway
            // 
            this.pnlPutAway.Controls.Add(this.lblPutAway);
            this.pnlPutAway.Controls.Add(this.pictureBox1);
            this.pnlPutAway.Controls.Add(this.label4);
            this.pnlPutAway.Location = new System.Drawing.Point(2, 172);
            this.pnlPutAway.Name = "pnlPutAway";
            this.pnlPutAway.Size = new System.Drawing.Size(236, 32);
            this.pnlPutAway.Click += new System.EventHandler(this.PutAway_Click);
            // 
            // lblPutAway
            // 
            this.lblPutAway.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPutAway.Location = new System.Drawing.Point(36, 7);
            this.lblPutAway.Name = "lblPutAway";
            this.lblPutAway.Size = new System.Drawing.Size(180, 20);
            this.lblPutAway.Text = "Put Away Stock";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.PutAway_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(34, -21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(199, 20);
            this.label4.Text = "Add Stock to Location";
            // 
            // pnlCheck
            // 
            this.pnlCheck.Controls.Add(this.lblCheck);
            this.pnlCheck.Controls.Add(this.pbCheck);
            this.pnlCheck.Location = new System.Drawing.Point(2, 138);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(236, 32);
            this.pnlCheck.Click += new System.EventHandler(this.Check_Click);
            // 
            // lblCheck
            // 
            this.lblCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCheck.Location = new System.Drawing.Point(36, 7);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(180, 20);
            this.lblCheck.Text = "Stock in Locations";
            // 
            // pbCheck
            // 
            this.pbCheck.Image = ((System.Drawing.Image)(resources.GetObject("pbCheck.Image")));
            this.pbCheck.Location = new System.Drawing.Point(3, 0);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(32, 32);
            this.pbCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCheck.Click += new System.EventHandler(this.Check_Click);
            // 
            // pnlCollect
            // 
            this.pnlCollect.Controls.Add(this.lblCollect);
            this.pnlCollect.Controls.Add(this.pbCollect);
            this.pnlCollect.Location = new System.Drawing.Point(2, 36);
            this.pnlCollect.Name = "pnlCollect";
            this.pnlCollect.Size = new System.Drawing.Size(236, 32);
            this.pnlCollect.Click += new System.EventHandler(this.Collect_Click);
            // 
            // lblCollect
            // 
            this.lblCollect.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCollect.Location = new System.Drawing.Point(34, 6);
            this.lblCollect.Name = "lblCollect";
            this.lblCollect.Size = new System.Drawing.Size(180, 20);
            this.lblCollect.Text = "Engineer Collect";
            // 
            // pbCollect
            // 
            this.pbCollect.Image = ((System.Drawing.Image)(resources.GetObject("pbCollect.Image")));
            this.pbCollect.Location = new System.Drawing.Point(0, 0);
            this.pbCollect.Name = "pbCollect";
            this.pbCollect.Size = new System.Drawing.Size(32, 32);
            this.pbCollect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCollect.Click += new System.EventHandler(this.Collect_Click);
            // 
            // pnlMove
            // 
            this.pnlMove.Controls.Add(this.lblMovement);
            this.pnlMove.Controls.Add(this.pbMove);
            this.pnlMove.Location = new System.Drawing.Point(2, 70);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.Size = new System.Drawing.Size(236, 32);
            this.pnlMove.Click += new System.EventHandler(this.Move_Click);
            // 
            // lblMovement
            // 
            this.lblMovement.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblMovement.Location = new System.Drawing.Point(34, 6);
            this.lblMovement.Name = "lblMovement";
            this.lblMovement.Size = new System.Drawing.Size(180, 20);
            this.lblMovement.Text = "Stock Movement";
            // 
            // pbMove
            // 
            this.pbMove.Image = ((System.Drawing.Image)(resources.GetObject("pbMove.Image")));
            this.pbMove.Location = new System.Drawing.Point(0, 0);
            this.pbMove.Name = "pbMove";
            this.pbMove.Size = new System.Drawing.Size(32, 32);
            this.pbMove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMove.Click += new System.EventHandler(this.Move_Click);
            // 
            // pnlPicks
            // 
            this.pnlPicks.BackColor = System.Drawing.Color.Transparent;
            this.pnlPicks.Controls.Add(this.lblPicks);
            this.pnlPicks.Controls.Add(this.pbPicks);
            this.pnlPicks.Location = new System.Drawing.Point(2, 2);
            this.pnlPicks.Name = "pnlPicks";
            this.pnlPicks.Size = new System.Drawing.Size(236, 32);
            this.pnlPicks.Click += new System.EventHandler(this.Picks_Click);
            // 
            // lblPicks
            // 
            this.lblPicks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPicks.Location = new System.Drawing.Point(34, 6);
            this.lblPicks.Name = "lblPicks";
            this.lblPicks.Size = new System.Drawing.Size(180, 20);
            this.lblPicks.Text = "Pick Lists";
            // 
            // pbPicks
            // 
            this.pbPicks.Image = ((System.Drawing.Image)(resources.GetObject("pbPicks.Image")));
            this.pbPicks.Location = new System.Drawing.Point(0, 0);
            this.pbPicks.Name = "pbPicks";
            this.pbPicks.Size = new System.Drawing.Size(32, 32);
            this.pbPicks.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicks.Click += new System.EventHandler(this.Picks_Click);
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.lblAddStock);
            this.pnlAdd.Controls.Add(this.pbAdd);
            this.pnlAdd.Location = new System.Drawing.Point(2, 104);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(236, 32);
            this.pnlAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // lblAddStock
            // 
            this.lblAddStock.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblAddStock.Location = new System.Drawing.Point(34, 5);
            this.lblAddStock.Name = "lblAddStock";
            this.lblAddStock.Size = new System.Drawing.Size(180, 20);
            this.lblAddStock.Text = "Add Stock to Location";
            // 
            // pbAdd
            // 
            this.pbAdd.Image = ((System.Drawing.Image)(resources.GetObject("pbAdd.Image")));
            this.pbAdd.Location = new System.Drawing.Point(1, 1);
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.Size = new System.Drawing.Size(32, 32);
            this.pbAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // pbGun
            // 
            this.pbGun.Image = ((System.Drawing.Image)(resources.GetObject("pbGun.Image")));
            this.pbGun.Location = new System.Drawing.Point(3, 0);
            this.pbGun.Name = "pbGun";
            this.pbGun.Size = new System.Drawing.Size(24, 24);
            this.pbGun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(29, 3);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(170, 20);
            this.lblHeading.Text = "Select a Task...";
            // 
            // vScrollBar
            // 
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(223, 28);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(18, 188);
            this.vScrollBar.TabIndex = 10;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.LightGray;
            this.pnlHeader.Controls.Add(this.pbGun);
            this.pnlHeader.Controls.Add(this.lblHeading);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(241, 30);
            // 
            // camPickPack
            // 
            this.camPickPack.LargeImage = ((System.Drawing.Image)(resources.GetObject("camPickPack.LargeImage")));
            this.camPickPack.Location = new System.Drawing.Point(3, 0);
            this.camPickPack.Name = "camPickPack";
            this.camPickPack.Size = new System.Drawing.Size(32, 32);
            this.camPickPack.SmallImage = ((System.Drawing.Image)(resources.GetObject("camPickPack.SmallImage")));
            this.camPickPack.TabIndex = 1;
            this.camPickPack.Click += new System.EventHandler(this.PickAndPack_Click);
            // 
            // camVanConsign
            // 
            this.camVanConsign.LargeImage = ((System.Drawing.Image)(resources.GetObject("camVanConsign.LargeImage")));
            this.camVanConsign.Location = new System.Drawing.Point(3, 0);
            this.camVanConsign.Name = "camVanConsign";
            this.camVanConsign.Size = new System.Drawing.Size(32, 32);
            this.camVanConsign.SmallImage = ((System.Drawing.Image)(resources.GetObject("camVanConsign.SmallImage")));
            this.camVanConsign.TabIndex = 1;
            this.camVanConsign.Click += new System.EventHandler(this.ConsignCollect_Click);
            // 
            // canConsignConfig
            // 
            this.canConsignConfig.LargeImage = ((System.Drawing.Image)(resources.GetObject("canConsignConfig.LargeImage")));
            this.canConsignConfig.Location = new System.Drawing.Point(3, 0);
            this.canConsignConfig.Name = "canConsignConfig";
            this.canConsignConfig.Size = new System.Drawing.Size(32, 32);
            this.canConsignConfig.SmallImage = ((System.Drawing.Image)(resources.GetObject("canConsignConfig.SmallImage")));
            this.canConsignConfig.TabIndex = 1;
            this.canConsignConfig.Click += new System.EventHandler(this.ConfigConsignment_Click);
            // 
            // canConsignPick
            // 
            this.canConsignPick.LargeImage = ((System.Drawing.Image)(resources.GetObject("canConsignPick.LargeImage")));
            this.canConsignPick.Location = new System.Drawing.Point(3, 0);
            this.canConsignPick.Name = "canConsignPick";
            this.canConsignPick.Size = new System.Drawing.Size(32, 32);
            this.canConsignPick.SmallImage = ((System.Drawing.Image)(resources.GetObject("canConsignPick.SmallImage")));
            this.canConsignPick.TabIndex = 1;
            this.canConsignPick.Click += new System.EventHandler(this.PickConsignment_Click);
            // 
            // FunctionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.pnlSelect);
            this.Name = "FunctionList";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlSelect.ResumeLayout(false);
            this.pnlPickPack.ResumeLayout(false);
            this.pnlVanConsign.ResumeLayout(false);
            this.pnlConfigConsignment.ResumeLayout(false);
            this.pnlPickConsignment.ResumeLayout(false);
            this.pnlConsignments.ResumeLayout(false);
            this.pblCount.ResumeLayout(false);
            this.pnlReturns.ResumeLayout(false);
            this.pnlLocator.ResumeLayout(false);
            this.pnlPutAway.ResumeLayout(false);
            this.pnlCheck.ResumeLayout(false);
            this.pnlCollect.ResumeLayout(false);
            this.pnlMove.ResumeLayout(false);
            this.pnlPicks.ResumeLayout(false);
            this.pnlAdd.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.PictureBox pbGun;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Panel pnlAdd;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.PictureBox pbCheck;
        private System.Windows.Forms.Panel pnlPicks;
        private System.Windows.Forms.Label lblPicks;
        private System.Windows.Forms.PictureBox pbPicks;
        private System.Windows.Forms.Panel pnlMove;
        private System.Windows.Forms.Label lblMovement;
        private System.Windows.Forms.PictureBox pbMove;
        private System.Windows.Forms.Panel pnlCollect;
        private System.Windows.Forms.PictureBox pbCollect;
        private System.Windows.Forms.Label lblCollect;
        private System.Windows.Forms.Panel pnlCheck;
        private System.Windows.Forms.PictureBox pbAdd;
        private System.Windows.Forms.Label lblAddStock;
        private System.Windows.Forms.Panel pnlPutAway;
        private System.Windows.Forms.Label lblPutAway;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlLocator;
        private System.Windows.Forms.Label lblLocator;
        private System.Windows.Forms.PictureBox pbStockLocate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlReturns;
        private System.Windows.Forms.Label lblReturns;
        private System.Windows.Forms.PictureBox pbReturn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pblCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.PictureBox pbReturnCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlConsignments;
        private System.Windows.Forms.PictureBox pbConsignment;
        private System.Windows.Forms.Label lblConsignments;
        private System.Windows.Forms.Panel pnlPickConsignment;
        private System.Windows.Forms.Panel pnlConfigConsignment;
        private System.Windows.Forms.Label lblConfigConsignment;
        private System.Windows.Forms.Label lblPickConsignment;
        private System.Windows.Forms.Panel pnlVanConsign;
        private System.Windows.Forms.Label lblVanConsign;
        private Cameleon camVanConsign;
        private Cameleon canConsignConfig;
        private Cameleon canConsignPick;
        private System.Windows.Forms.Panel pnlPickPack;
        private Cameleon camPickPack;
        private System.Windows.Forms.Label lblPickPack;
    }
}
