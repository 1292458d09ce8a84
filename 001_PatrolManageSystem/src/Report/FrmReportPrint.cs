/*
 * Draws a one-page goods receipt form and shows it in a print preview. Clicking the button opens
 * the preview dialog. That dialog is bound to the print document, whose PrintPage event draws the
 * title, the date, the table grid and the field labels. All positions are GDI+ coordinates taken
 * from the page bounds. No drawing state is kept between calls, so each preview redraws the whole
 * page.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace PatrolManageSystem.Report
{
	public class FrmReportPrint : Form
	{
		private IContainer components = null;

		private ButtonX buttonX1;

		private PrintPreviewDialog printPreviewDialog1;

		private PrintDocument printDocument1;

		public FrmReportPrint()
		{
			this.InitializeComponent();
		}

		private void FrmReportPrint_Load(object sender, EventArgs e)
		{
		}

		private void superGridControl1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs once for each rendered page. HasMorePages is never set to true, so every print or
		/// preview job produces exactly one page.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			string billNo = "";
			string storageMan = "";
			string supplier = "";
			string origin = "";
			string goodsCode = "";
			string goodsName = "";
			string spec = "";
			string unit = "";
			string price = "";
			string quantity = "";
			string amount = "";
			string storageDate = "";
			string remark = "";
			// Page bounds are in hundredths of an inch. A Letter page 850 wide gives x = 425 - 305
			// = 120 and x2 = 730, which centres the 610-wide table.
			int width = e.PageBounds.Width;
			int height = e.PageBounds.Height;
			int x = width / 2 - 305;
			int x2 = width / 2 + 305;
			// The title is drawn 200 units above the vertical middle of the page, and every row
			// below is an offset from this y.
			int y = height / 2 - 200;
			Brush brush = new SolidBrush(Color.Black);
			Pen pen = new Pen(Color.Black);
			Font font = new Font("宋体", 12f);
			e.Graphics.DrawString("商品入库单", new Font("宋体", 20f, FontStyle.Bold), brush, new Point(width / 2 - 100, y));
			// This double rule uses fixed x positions (300 to 480) instead of x, so it does not
			// move when the page width changes.
			e.Graphics.DrawLine(new Pen(Color.Black, 2f), 300, y + 30, 480, y + 30);
			e.Graphics.DrawLine(new Pen(Color.Black, 2f), 300, y + 34, 480, y + 34);
			e.Graphics.DrawString("样例商行", new Font("宋体", 9f), brush, new Point(x + 2, y + 25));
			e.Graphics.DrawString("日期：" + DateTime.Now.ToLongDateString(), new Font("宋体", 12f), brush, new Point(x2 - 190, y + 25));
			// The outer frame runs from y+42 to y+272. The four horizontal lines below split it
			// into four rows 30 units high and leave a 110-unit remarks area at the bottom.
			e.Graphics.DrawRectangle(pen, x, y + 42, 610, 230);
			e.Graphics.DrawLine(pen, x, y + 72, x + 610, y + 72);
			e.Graphics.DrawLine(pen, x, y + 102, x + 610, y + 102);
			e.Graphics.DrawLine(pen, x, y + 132, x + 610, y + 132);
			e.Graphics.DrawLine(pen, x, y + 162, x + 610, y + 162);
			// Only the divider after the label column runs the full height of the table. The other
			// vertical lines span just the rows whose cells they separate; for example, x+470
			// covers the first four rows.
			e.Graphics.DrawLine(pen, x + 80, y + 42, x + 80, y + 272);
			e.Graphics.DrawLine(pen, x + 220, y + 42, x + 220, y + 72);
			e.Graphics.DrawLine(pen, x + 280, y + 42, x + 280, y + 72);
			e.Graphics.DrawLine(pen, x + 410, y + 42, x + 410, y + 132);
			e.Graphics.DrawLine(pen, x + 470, y + 42, x + 470, y + 162);
			e.Graphics.DrawLine(pen, x + 170, y + 102, x + 170, y + 162);
			e.Graphics.DrawLine(pen, x + 220, y + 102, x + 220, y + 162);
			e.Graphics.DrawLine(pen, x + 300, y + 132, x + 300, y + 162);
			e.Graphics.DrawLine(pen, x + 360, y + 132, x + 360, y + 162);
			e.Graphics.DrawLine(pen, x + 520, y + 132, x + 520, y + 162);
			// Each text item sits 8 units below the top of its row and 2 units right of its cell
			// edge. Labels and values alternate along each row.
			e.Graphics.DrawString("入库日期", font, brush, new Point(x + 2, y + 50));
			e.Graphics.DrawString(storageDate, font, brush, new Point(x + 82, y + 50));
			e.Graphics.DrawString("单据号", font, brush, new Point(x + 222, y + 50));
			e.Graphics.DrawString(billNo, font, brush, new Point(x + 282, y + 50));
			e.Graphics.DrawString("入库人", font, brush, new Point(x + 412, y + 50));
			e.Graphics.DrawString(storageMan, font, brush, new Point(x + 472, y + 50));
			e.Graphics.DrawString("供货商", font, brush, new Point(x + 2, y + 80));
			e.Graphics.DrawString(supplier, font, brush, new Point(x + 82, y + 80));
			e.Graphics.DrawString("产地", font, brush, new Point(x + 412, y + 80));
			e.Graphics.DrawString(origin, font, brush, new Point(x + 472, y + 80));
			e.Graphics.DrawString("商品编号", font, brush, new Point(x + 2, y + 110));
			e.Graphics.DrawString(goodsCode, font, brush, new Point(x + 82, y + 110));
			e.Graphics.DrawString("名称", font, brush, new Point(x + 172, y + 110));
			e.Graphics.DrawString(goodsName, font, brush, new Point(x + 222, y + 110));
			e.Graphics.DrawString("规格", font, brush, new Point(x + 412, y + 110));
			e.Graphics.DrawString(spec, font, brush, new Point(x + 472, y + 110));
			e.Graphics.DrawString("单位", font, brush, new Point(x + 2, y + 140));
			e.Graphics.DrawString(unit, font, brush, new Point(x + 82, y + 140));
			e.Graphics.DrawString("单价", font, brush, new Point(x + 172, y + 140));
			e.Graphics.DrawString(price, font, brush, new Point(x + 222, y + 140));
			e.Graphics.DrawString("数量", font, brush, new Point(x + 302, y + 140));
			e.Graphics.DrawString(quantity, font, brush, new Point(x + 362, y + 140));
			e.Graphics.DrawString("金额", font, brush, new Point(x + 472, y + 140));
			e.Graphics.DrawString(amount, font, brush, new Point(x + 522, y + 140));
			e.Graphics.DrawString("备注", font, brush, new Point(x + 2, y + 170));
			e.Graphics.DrawString(remark, font, brush, new Point(x + 82, y + 170));
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			// The dialog is modal. Its Document is printDocument1, so showing it fires the
			// PrintPage handler that renders the preview.
			this.printPreviewDialog1.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PatrolManageSystem.Report.FrmReportPrint));
			this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			base.SuspendLayout();
			this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new System.Drawing.Point(148, 110);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new System.Drawing.Size(75, 23);
			this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 0;
			this.buttonX1.Text = "buttonX1";
			this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("printPreviewDialog1.Icon");
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(328, 231);
			base.Controls.Add(this.buttonX1);
			base.DoubleBuffered = true;
			base.Name = "FrmReportPrint";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "报表打印";
			base.Load += new System.EventHandler(this.FrmReportPrint_Load);
			base.ResumeLayout(false);
		}
	}
}
