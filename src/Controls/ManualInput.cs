/*
 * Pairs a text box with a button and passes each button click to the method the owner stores in
 * btnClickCallback. The owner reads or sets the typed text through TextBoxText and relabels the
 * button through ButtonText.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Gunslinger.Controls
{    public class ManualInput: 
         System.Windows.Forms.UserControl
     {  private System.ComponentModel.IContainer components;
				
        private System.Windows.Forms.TextBox txtBox;
        private System.Windows.Forms.Button btnCall;
        		
				public string ButtonText
        {   get { return btnCall.Text; }
            set { btnCall.Text= value; }}
				
				public string TextBoxText
        {   get { return txtBox.Text; }
            set { txtBox.Text= value; }}
        
				public BtnClickCallBack btnClickCallback { get; set; }
				public delegate void BtnClickCallBack();				
				
				public ManualInput(){ InitializeComponent(); }
        
        /// <summary>
        /// The callback is invoked without a null check, so it must be assigned before the button
        /// can be clicked.
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {   btnClickCallback(); }
        
        public void ClearControl()
        {   txtBox.Text= ""; }
        	
      	public void SetFocus()
        {   txtBox.Focus(); }
        
        protected override void Dispose(bool disposing)
        {   if(disposing && components!=null)
            {   components.Dispose();  }
            base.Dispose(disposing);  }
        
        private void InitializeComponent()
        {   txtBox= new System.Windows.Forms.TextBox();
            btnCall= new System.Windows.Forms.Button();
            SuspendLayout();
            
            txtBox.Font= new Font("Tahoma", 16F, FontStyle.Regular);
            txtBox.Location= new Point(0, 0);
            txtBox.Name= "txtBox";
            txtBox.Size= new Size(150, 32);
            txtBox.TabIndex= 0;
            
            btnCall.Font= new Font("Tahoma", 11F, FontStyle.Bold);
            btnCall.Location= new Point(152, 0);
            btnCall.Name= "btnCall";
            btnCall.Size= new Size(56, 32);
            btnCall.TabIndex= 1;
            btnCall.Text= "Check";
            btnCall.Click+= new EventHandler(btnCall_Click);
            
            AutoScaleDimensions= new SizeF(96F, 96F);
            AutoScaleMode= AutoScaleMode.Dpi;
            BackColor= SystemColors.ControlLightLight;
            Controls.Add(btnCall);
            Controls.Add(txtBox);
            Name= "ManualInput";
            Size= new Size(208, 32);
            ResumeLayout(false);  }}}
