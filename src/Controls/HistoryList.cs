/*
 * Shows the latest eight history events as HistoryLine rows, each 31 pixels high, inside pnlList.
 * The rows are created once and reused: AddEvent reveals them one by one. Once all eight are in
 * use, it moves every row up and rewrites the oldest row at the bottom. Activate and Deactivate
 * each pair a back-menu callback push or pop with sliding the control in or out.
 */
using System.Windows.Forms;
using System.Drawing;

using Gunslinger.Vector;

namespace Gunslinger.Controls
{  public class HistoryList: 
       System.Windows.Forms.UserControl
   {    private readonly HistoryLine[] _lines;
        private int _next;
        private int _count;
        private System.ComponentModel.IContainer components;
         private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Label lblHeading;
         private System.Windows.Forms.Panel pnlBorder;

        public HistoryList()
        {   InitializeComponent();
            
            // Rows start at Top 0, 31, … 217 and stay hidden until an event fills them.
            _lines= new HistoryLine[8];
            for(int i=0; i<8; i++)
            {  _lines[i]= new HistoryLine(){Top= i*31};
					    _lines[i].Hide();
					    pnlList.Controls.Add(_lines[i]);  }}
				
				public void Activate()
				{	  Gun.PushBackMenuCallback(Deactivate);
					  Gun.SlideInLeft(this);  }

				public void AddEvent(HistoryType action, string title, string narrative)
				{   if(_count>7)
				    {  for(int i=0; i<8; i++)
					     {  _lines[i].Top-=31;  }
					     // On the ninth event _next is 0, so every row moves up by 31. Row 0 moves
					     // to -31, is then placed at 217 and is overwritten as the newest line.
					     _lines[_next].Top=7*31; }
				    else
				       _lines[_next].Show();
				        
				    _lines[_next].LoadLine(action, title, narrative);
				       _next++;
					     _count++;
					     
					     // _next wraps within 0..7, while _count keeps counting, so it only tells
					     // whether the list is full.
					     if(_next>7)
					     _next=0;  }

				public void Deactivate()
				{	  Gun.PopBackMenuCallback();
					  Gun.SlideOutLeft(this);  }
				
				protected override void Dispose(bool disposing)
				{   if(disposing && components!=null)
				    {   components.Dispose();  }
				    base.Dispose(disposing);  }
				
				private void InitializeComponent()
				{   pnlList= new System.Windows.Forms.Panel();
				    lblHeading= new System.Windows.Forms.Label();
				    pnlBorder= new System.Windows.Forms.Panel();
				    SuspendLayout();
				    
				    pnlList.Location= new Point(0, 21);
				    pnlList.Name= "pnlList";
				    pnlList.Size= new Size(240, 247);
				    
				    lblHeading.Font= new Font("Tahoma", 12F, FontStyle.Bold);
				    lblHeading.Location= new Point(2, 0);
				    lblHeading.Name= "lblHeading";
				    lblHeading.Size= new Size(100, 18);
				    lblHeading.Text= "History";
				    
				    pnlBorder.BackColor= Color.Black;
				    pnlBorder.Location= new Point(240, 0);
				    pnlBorder.Name= "pnlBorder";
				    pnlBorder.Size= new Size(2, 264);
				    
				    AutoScaleDimensions= new SizeF(96F, 96F);
				    AutoScaleMode= AutoScaleMode.Dpi;
				    Controls.Add(pnlBorder);
				    Controls.Add(lblHeading);
				    Controls.Add(pnlList);
				    Name= "HistoryList";
				    Size= new Size(242, 268);
				    ResumeLayout(false);  }}}
