/*
 * Prints the rows of a SuperGrid's primary grid as a ruled table through a print-preview dialog.
 * The constructor connects a PrintDocument to a page-setup dialog and a preview dialog and hooks
 * printdocument_printpage. print then sets the row count, picks the printer paper size whose name
 * Page_Size returns and opens the preview, which calls the page handler once per page. Each page
 * call recomputes rows per page and column widths, draws the title lines, header and row rules,
 * then advances currentpageindex, which persists between calls and is reset after the last page.
 * The title helpers share x, xoffset and leftmargin with the page handler, so title placement can
 * also move the table's left edge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing.Imaging;

namespace DLLFullPrint
{
    public class DgvwPrint
    {
        /// <summary>
        /// Replaced by the real page bounds at the start of each page, so values set here or in
        /// Page_Size only last until a page is drawn.
        /// </summary>
        public int PrintPageHeight = 1169;
        public int PrintPageWidth = 827;
        public bool iseverypageprinttitle = true;
        public bool FitToPageWidth = true;
        public int headerheight = 30;
        public int topmargin = 60;
        public int celltopmargin = 6;
        public int cellleftmargin = 4;
        /// <summary>
        /// Recomputed from the page height on every page when isautopagerowcount is set; in either
        /// case it must stay above zero, because the page count divides by it.
        /// </summary>
        public int pagerowcount = 7;
        public int rowgap = 23;
        public int colgap = 5;
        public int leftmargin = 50;
        public Font titlefont = new Font("arial", (float)18.0, FontStyle.Bold);
        public Font font = new Font("arial", (float)10.0);
        public Font footerfont = new Font("arial", (float)8.0);
        public Font uplinefont = new Font("arial", (float)9.0, FontStyle.Bold);
        public Font underlinefont = new Font("arial", (float)8.0);
        public Brush brush = new SolidBrush(Color.Black);
        public Font headerfont = new Font("arial", (float)9.0, FontStyle.Bold);
        public Brush brushHeaderFont = new SolidBrush(Color.Black);
        public Brush brushHeaderBack = new SolidBrush(Color.White);
        public Font Cellfont = new Font("arial", (float)9.0);
        public Brush brushCellFont = new SolidBrush(Color.Black);
        public Brush brushCellBack = new SolidBrush(Color.White);
        public bool isautopagerowcount = true;
        public int buttommargin = 80;
        public bool needprintpageindex = true;
        private SuperGridControl datagrid;
        private PrintDocument printdocument;
        private PageSetupDialog pagesetupdialog;
        private PrintPreviewDialog printpreviewdialog;
        private CheckBox CellCheckBox;
        private ComboBox CellComboBox;
        private System.Windows.Forms.Button CellButton;
        /// <summary>
        /// Zero-based page being drawn; kept across PrintPage calls and reset to 0 after the last
        /// page, so the next preview or print starts at page one.
        /// </summary>
        private int currentpageindex;
        private int rowcount;
        private int pagecount;
        /// <summary>
        /// Rebuilt on each page with one entry per column that is both visible and listed in
        /// SelectedColumns, in grid order; the header loop reads it by position.
        /// </summary>
        ArrayList ColumnWidths = new ArrayList();
        ArrayList ColumnTypes = new ArrayList();
        private int xoffset;
        /// <summary>
        /// Running horizontal cursor for the table, moved by the title helpers and by each header
        /// column.
        /// </summary>
        public int x;
        public List<string> title = new List<string>();
        private int titlesize = 32;
        private int undertitlesize = 20;
        public Color LineColor = Color.Black;
        public bool LineUP = true;
        public bool LineLeft = true;
        public bool LineUnit = true;
        /// <summary>
        /// Selects the Title_Alignment case: 0 places the table LeftAlignment from the left, 1
        /// centres it, 2 places it RightAlignment from the right, and -1 keeps the current left
        /// margin.
        /// </summary>
        public int AlignmentSgin = -1;
        public int LeftAlignment = 50;
        public int RightAlignment = 50;
        /// <summary>
        /// When set, every row rule on the first page is drawn with the 2-wide pen.
        /// </summary>
        public bool Boundary;
        /// <summary>
        /// Mode passed to Alignment_Mode for header text: 0 left, 1 centred, 2 right.
        /// </summary>
        public int HAlignment;
        public int UAlignment;
        public int CenterAlignment;
        public int PageSheet;
        public bool PageScape = true;
        /// <summary>
        /// A grid column is printed only if it is visible and its HeaderText appears here; Count
        /// also sets how many column gaps are reserved.
        /// </summary>
        public List<string> SelectedColumns = new List<string>();
        /// <summary>
        /// Takes the grid whose columns are printed, the title lines (the first drawn large, the
        /// rest as sub-titles), the first title's line height, a Page_Size index and the
        /// orientation. A negative index skips the orientation step, so PageScape keeps its default
        /// of true, and print later applies landscape anyway.
        /// </summary>
        public DgvwPrint(SuperGridControl _datagrid, List<string> title, int titlesize, int PageS,bool lendscape)
        {
            this.datagrid = new SuperGridControl();
            this.title = title;
            this.titlesize = titlesize;
            this.datagrid = _datagrid;
            PageSheet = PageS;
            this.printdocument = new PrintDocument();
            this.pagesetupdialog = new PageSetupDialog();
            this.pagesetupdialog.Document = this.printdocument;
            this.printpreviewdialog = new PrintPreviewDialog();
            this.printpreviewdialog.Document = this.printdocument;
            this.printpreviewdialog.FormBorderStyle = FormBorderStyle.Fixed3D;
            if (PageSheet >= 0)
            {
                if (lendscape)
                {
                    printdocument.DefaultPageSettings.Landscape = lendscape;
                    PageScape = lendscape;
                }
                else
                {
                    printdocument.DefaultPageSettings.Landscape = lendscape;
                    PageScape = lendscape;
                }
            }
            this.pagesetupdialog.Document = this.printdocument;
            this.printdocument.PrintPage += new PrintPageEventHandler(printdocument_printpage);
        }

        /// <summary>
        /// Maps an index to a paper name that print looks up among the printer's PaperSizes, and
        /// stores that paper's width and height in PrintPageWidth and PrintPageHeight. An index
        /// outside 0 to 16 matches no case and leaves the sizes unchanged. Example: 13 gives
        /// "Letter" with 850 by 1100.
        /// </summary>
        public string  Page_Size(int n)
        { 
            string name = "";

            switch (n)
            { 
                case 0 :
                    name = "A4";
                    this.PrintPageWidth = 827;
                    this.PrintPageHeight = 1169;
                    break;
                case 1:
                    name = "A5";
                   this.PrintPageWidth = 583;
                   this.PrintPageHeight = 827;
                    break;
                case 2:
                    name = "A6";
                    this.PrintPageWidth = 413;
                    this.PrintPageHeight = 583;
                    break;
                case 3:
                    name = "B5(ISO)";
                    this.PrintPageWidth = 693;
                    this.PrintPageHeight = 984;
                    break;
                case 4:
                    name = "B5(JIS)";
                    this.PrintPageWidth = 717;
                    this.PrintPageHeight = 1012;
                    break;
                case 5:
                    name = "Double Post Card";
                    this.PrintPageWidth = 583;
                    this.PrintPageHeight = 787;
                    break;
                case 6:
                    name = "Envelope #10";
                    this.PrintPageWidth = 412;
                    this.PrintPageHeight = 950;
                    break;
                case 7:
                    name = "Envelope B5";
                   this.PrintPageWidth = 693;
                    this.PrintPageHeight = 984;
                    break;
                case 8:
                    name  = "Envelope C5";
                    this.PrintPageWidth = 638;
                    this.PrintPageHeight = 902;
                    break;
                case 9:
                    name = "Envelope DL";
                    this.PrintPageWidth = 433;
                    this.PrintPageHeight = 866;
                    break;
                case 10:
                    name = "Envelope Monarch";
                    this.PrintPageWidth = 387;
                    this.PrintPageHeight = 750;
                    break;
                case 11:
                    name = "ExeCutive";
                    this.PrintPageWidth = 725;
                    this.PrintPageHeight = 1015;
                    break;
                case 12:
                    name = "Legal";
                    this.PrintPageWidth = 850;
                    this.PrintPageHeight = 1400;
                    break;
                case 13:
                    name = "Letter";
                    this.PrintPageWidth = 850;
                    this.PrintPageHeight = 1100;
                    break;
                case 14:
                    name = "Post Card";
                    this.PrintPageWidth = 394;
                    this.PrintPageHeight = 583;
                    break;
                case 15:
                    name = "16K";
                    this.PrintPageWidth = 775;
                    this.PrintPageHeight = 1075;
                    break;
                case 16:
                    name = "8.5x13";
                    this.PrintPageWidth = 850;
                    this.PrintPageHeight = 1300;
                    break; 
            }
            return name;
        } 

        /// <summary>
        /// Applies saved margins only when the first entry is "true", reading top, left and bottom
        /// from entries 1 to 3 with Int32.Parse, which throws on non-numeric text. AlignmentSgin is
        /// reset to -1 so Title_Alignment keeps the parsed left margin instead of moving the table.
        /// </summary>
        public void PrintSetUp( string[] SetUp1)
        {
            if (SetUp1[0] == "true")
            {
                this.topmargin = Int32.Parse(SetUp1[1]);
                this.leftmargin = Int32.Parse(SetUp1[2]);
                this.buttommargin = Int32.Parse(SetUp1[3]);
                AlignmentSgin = -1;
            }
        }
        /// <summary>
        /// Returns the x offset of text inside a cell of width CellW: mode 0 indents by colW, 1
        /// centres, 2 right-aligns leaving colW of padding, and any other mode gives 0. Example:
        /// for cell 175, text 60 and colW 4, mode 1 gives 57 and mode 2 gives 111.
        /// </summary>
        int Alignment_Mode(int CellW, int StrW, int colW, int Ali)
        {
            int w = 0;
            switch (Ali)
            {
                case 0:
                    w = colW;
                    break;
                case 1:
                    w = (CellW - StrW) / 2;
                    break;
                case 2:
                    w = CellW - StrW - colW; 
                    break;
            }
            return w;
        }
        /// <summary>
        /// Sets xoffset for the main title of width StrW above a table of width cwidth; modes 0 to
        /// 2 also move x and leftmargin, which decides where the table itself is drawn. A value
        /// outside -1 to 2 leaves xoffset as it was.
        /// </summary>
        private void Title_Alignment(int StrW, int cwidth)
        {
            if (AlignmentSgin >= -1)
            {
                int w = StrW;
                switch (AlignmentSgin)
                {
                    case 0:
                        x = this.LeftAlignment; leftmargin = x;
                        if (w > cwidth)
                        { xoffset = leftmargin; }
                        else
                        { xoffset = PrintPageWidth - (PrintPageWidth - 50) + (cwidth - w) / 2; }
                        break;
                    case 1:
                        x = (PrintPageWidth - cwidth) / 2; leftmargin = x;
                        xoffset = (PrintPageWidth - w) / 2; 
                        break;
                    case 2:
                        x = PrintPageWidth - cwidth - this.RightAlignment;leftmargin = x;
                        if (w > cwidth)
                        { xoffset = PrintPageWidth - w;}
                        else
                        { xoffset = (PrintPageWidth - 50) - cwidth + (cwidth - w) / 2;}
                        break;
                    case -1:

                        // A title wider than the table is shifted left by half the overflow, but
                        // only while that shift is smaller than leftmargin; otherwise it starts at
                        // the margin. Example: with leftmargin 50, cwidth 700 and w 200, a
                        // narrower title starts at 50 + 250 = 300.
                        if (w > cwidth)
                        {
                            if (((w - cwidth) / 2) < leftmargin)
                                xoffset = leftmargin - (w - cwidth) / 2;
                            else
                                xoffset = leftmargin;
                        }
                        else
                        {
                            xoffset = this.x + (cwidth - w) / 2;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Places one sub-title and resets x and leftmargin to LeftAlignment, so any sub-title sets
        /// the table's left edge. A sub-title wider than the table is drawn as-is at the margin.
        /// Otherwise the widest sub-title, tmpmaxtitlew, chooses the span its segments are spread
        /// over: the table width if tmpmaxtitlew exceeds it, else tmpmaxtitlew or tmpmaxtitlew /
        /// 0.8, centred on the page. Example: tmpmaxtitlew 400, cwidth 700 and page 827 give 400 /
        /// 0.8 = 500, which fits, so the span is 500 starting at (827 - 500) / 2 = 163.
        /// </summary>
        private void underTitle_Alignment(string undertitle, System.Drawing.Printing.PrintPageEventArgs e, int cwidth,int tmpmaxtitlew,int y)
        {
            
            int twidth= (int)e.Graphics.MeasureString(undertitle, font).Width;
            x = this.LeftAlignment; leftmargin = x;
            if (twidth > cwidth)
            { xoffset = leftmargin;
                e.Graphics.DrawString(undertitle, font, brush, xoffset, y);
            }
            else if (tmpmaxtitlew > cwidth)
            {
                xoffset = leftmargin; 
                rebuildStr(cwidth, e, undertitle, xoffset, y);
            }
            else if (tmpmaxtitlew / 0.8 > cwidth)
            {
                xoffset = (PrintPageWidth - tmpmaxtitlew) / 2;
                rebuildStr(tmpmaxtitlew, e, undertitle, xoffset, y);
            }
            else
            {
                xoffset = (PrintPageWidth - (int)(tmpmaxtitlew / 0.8)) / 2; 
                rebuildStr((int)(tmpmaxtitlew / 0.8), e, undertitle, xoffset , y);
            }
        }
        /// <summary>
        /// Splits the text at '\0' and draws each segment. After each one it advances by that
        /// segment's share of twidth, in proportion to its measured width within the whole string.
        /// Example: for a 200-wide string, a 50-wide segment and twidth 500, the next segment
        /// starts 125 further right. Text without '\0' is drawn once at xoffset.
        /// </summary>
        private void rebuildStr(int twidth, System.Drawing.Printing.PrintPageEventArgs e, string undertitle, int xoffset, int y)
        {
            string[] u = undertitle.Split('\0');

            int w1= (int)e.Graphics.MeasureString(undertitle, font).Width;
            int tmpoffset = 0;
            for (int p = 0; p < u.Length; p++)
            {
                tmpoffset = (int)Math.Floor((double)(((int)e.Graphics.MeasureString(u[p], font).Width) / (double)w1 * twidth));
                e.Graphics.DrawString(u[p], font, brush, xoffset, y);

                xoffset = xoffset + tmpoffset;
            }

        }
        /// <summary>
        /// Draws one page: rows per page and page count, scaled column widths, titles, header, row
        /// rules and footer, then sets HasMorePages.
        /// </summary>
        private void printdocument_printpage(object sender, PrintPageEventArgs e)
        {
            PrintPageWidth = e.PageBounds.Width;
            PrintPageHeight = e.PageBounds.Height;
            if (this.isautopagerowcount)
            {
                // Height left after the top margin, title lines, header font, header row and
                // bottom margin, divided by rowgap. Example: page 1169, top 60, titlesize 32, one
                // sub-title (20), header font height 15, header 30 and bottom 80 leave 932, and
                // 932 / 23 gives 40 rows.
                pagerowcount = (this.PrintPageHeight - this.topmargin - this.titlesize - this.undertitlesize * (this.title.Count - 1) - this.headerfont.Height - this.headerheight - this.buttommargin) / this.rowgap;
            }

            // Ceiling division: 95 rows at 40 per page gives 2, and the remainder raises it to 3.
            pagecount = this.rowcount / this.pagerowcount;
            this.pagesetupdialog.AllowOrientation = true;
            if (rowcount % this.pagerowcount > 0)
            {
                pagecount++;
            }
            int celloffset = 0;
            int celly = topmargin;
            string tmpstr = "";
            // ikk is this page's first row index and k is one past its last; m is the number of
            // rows drawn. Example: page index 2 at 40 per page with 95 rows gives ikk 80, k 95 and
            // m 15.
            int ikk = this.currentpageindex * this.pagerowcount;
            int k = (ikk + this.pagerowcount < this.rowcount) ? ikk + this.pagerowcount : this.rowcount;
            int m = (k - ikk);
            x = this.leftmargin;
            int tmpwidth = 0;
            int tmpmaxtitlew = 0;
            int tmpmaxunittitlew = 0;
            int twidth = 0;
           
            foreach (GridColumn col in this.datagrid.PrimaryGrid.Columns)
            {
                if (((GridElement)col).Visible && SelectedColumns.Contains(col.HeaderText))
                {
                    tmpwidth = tmpwidth + col.Width;
                }
            }
            // Natural table width: the summed widths of printed columns plus one gap between each
            // pair of selected names.
            twidth = tmpwidth + this.colgap * (this.SelectedColumns.Count - 1);
            // Printable width between equal left and right margins, less the gaps; the columns
            // share it when FitToPageWidth is set. leftmargin here is the value the title helpers
            // left on the previous page.
            int tw = (this.PrintPageWidth - leftmargin * 2) - this.colgap *(this.SelectedColumns.Count - 1);
            ColumnWidths.Clear();
            ColumnTypes.Clear();
            foreach (GridColumn col in this.datagrid.PrimaryGrid.Columns)
            {
                if (((GridElement)col).Visible && SelectedColumns.Contains(col.HeaderText))
                {
                    int w;
                    if (this.FitToPageWidth)
                    {
                        // Reduces to floor(col.Width * tw / tmpwidth). Example: with columns
                        // totalling 400 and tw 700, a 100-wide column becomes 175.
                        w = (int)Math.Floor((double)(((double)col.Width) / ((double)tmpwidth) * tmpwidth * ((double)tw) / ((double)tmpwidth)));
                    }
                    else
                    {
                        w = col.Width;
                    }
                    ColumnWidths.Add(w);
                    ColumnTypes.Add(col.GetType());
                }
            }
            int clo = ColumnWidths.Count;
            // With fitting on, twidth becomes the full printable width, which is used for title
            // centring and the background rectangles.
            if (FitToPageWidth)
            { twidth = PrintPageWidth - leftmargin * 2; }
            int TitleFlag = 0;
            // First pass: finds the widest sub-title (every title after the first) in the body
            // font, because underTitle_Alignment needs that width before any sub-title is drawn.
            foreach (string item in title)
            {
                if (currentpageindex == 0 || iseverypageprinttitle)
                {
                    if (TitleFlag == 0)
                    {
                        TitleFlag++;
                    }
                    else
                    {
                        tmpmaxunittitlew=(int)e.Graphics.MeasureString(item, font).Width;
                        if (tmpmaxtitlew < tmpmaxunittitlew)  { tmpmaxtitlew = tmpmaxunittitlew; }
                    }

                }
            }
            TitleFlag = 0;
            foreach (string item in title)
            {
                // On pages after the first without iseverypageprinttitle, the loop breaks at once,
                // so the table starts at the top margin.
                if (currentpageindex == 0 || iseverypageprinttitle)
                {
                    if (TitleFlag == 0)
                    {
                        Title_Alignment((int)e.Graphics.MeasureString(item, titlefont).Width, twidth);
                        e.Graphics.DrawString(item, titlefont, brush, xoffset, celly);
                        celly += titlesize;
                        TitleFlag++;
                    }
                    else
                    {
                        underTitle_Alignment(item, e,twidth, tmpmaxtitlew, celly);
                        celly += undertitlesize;
                        TitleFlag++;
                    }

                }
                else
                {
                    break;
                }
            }
            // Leaves a 5-unit gap between the titles and the table.
            celly += 5;

            Point p1;
            Point p2;
            p1 = new Point(x, celly);
            // drawrectangle reads p2 as width and height, so the header background is twidth by
            // headerheight and the body background below it is twidth by m rows.
            p2 = new Point(twidth, this.headerheight);
            drawrectangle(this.brushHeaderBack, p1, p2, e.Graphics);
            p1 = new Point(x, celly + this.headerheight);
            p2 = new Point(twidth, (k- ikk ) * this.rowgap);
            drawrectangle(this.brushCellBack, p1, p2, e.Graphics);
            if (this.LineLeft)
                drawline(new Point(x, celly), new Point(x, celly + m * this.rowgap + this.headerheight), e.Graphics, 0);

            // k1 indexes ColumnWidths, which holds only printed columns in the same order; it
            // advances even for zero-width columns so the two stay aligned.
            int k1 = 0;
            foreach (GridColumn col in this.datagrid.PrimaryGrid.Columns)
            {
                if (((GridElement)col).Visible && SelectedColumns.Contains(col.HeaderText))
                {
                    int w = (int)ColumnWidths[k1];
                    if (w > 0)
                    {
                        tmpstr = col.HeaderText;
                        int AlignHW=Alignment_Mode(w, (int)e.Graphics.MeasureString(tmpstr, headerfont).Width, this.cellleftmargin, this.HAlignment);
                        e.Graphics.DrawString(tmpstr, headerfont, this.brushHeaderFont, x + AlignHW, celly + celltopmargin);
                        // x moves to this column's right edge plus its gap, and the separator is
                        // drawn there.
                        x = x + w + this.colgap;
                        if (this.LineUnit)
                            drawline(new Point(x, celly), new Point(x, celly + m * this.rowgap + this.headerheight), e.Graphics, 0);
                        if (this.LineLeft)
                        {
                            // Draws the right edge after the last column when LineLeft is set;
                            // with LineUnit also set, that line is drawn twice.
                            if (k1 == clo - 1) { drawline(new Point(x, celly), new Point(x, celly + m * this.rowgap + this.headerheight), e.Graphics, 0); };
                        }
                    }
                    k1++;
                }
            }
            // Right end of the table, used as the end point of every horizontal rule.
            int offxsign = x;
            if (this.LineUP)
                drawline(new Point(this.leftmargin, celly), new Point(offxsign, celly), e.Graphics, 0);
            p1 = new Point(this.leftmargin, celly);
            celly += this.headerheight;
            for (int i = ikk; i < k; i++)
            {
                x = this.leftmargin;
                
                k1 = 0;
                if (this.LineUnit)
                    drawline(new Point(this.leftmargin, celly), new Point(offxsign, celly), e.Graphics, 0);
                // k1 is 0 here, so the bold rule is drawn only when ikk is 0, which is the first
                // page.
                if (Boundary && k1 == ikk)
                    drawline(new Point(this.leftmargin, celly), new Point(offxsign, celly), e.Graphics, 1); 
                celly += this.rowgap;

            }
            // Bottom rule under the last row.
            if (this.LineUP)
                drawline(new Point(this.leftmargin, celly), new Point(offxsign, celly), e.Graphics, 0);

            currentpageindex++;
            if (needprintpageindex)
            {
                // Footer: the print time at the left margin and a total-pages and current-page
                // counter 200 units from the right edge, half the bottom margin up from the page
                // bottom.
                e.Graphics.DrawString("打印时间：" + string.Format("{0:f}", System.DateTime.Now), footerfont, brush, leftmargin, PrintPageHeight - buttommargin / 2 - footerfont.Height);
                e.Graphics.DrawString("共 " + pagecount.ToString() + " 页   第 " + currentpageindex.ToString() + " 页", footerfont, brush, PrintPageWidth - 200, PrintPageHeight - buttommargin / 2 - footerfont.Height);

            }
            // Another page follows while the incremented index is below pagecount; after the last
            // page the index resets so a later render starts over.
            if (currentpageindex < pagecount)
            {
                e.HasMorePages = true;

            }
            else
            {
                e.HasMorePages = false;
                currentpageindex = 0;
            }
        }
        //0   画一般线
        //1   画粗体线
        private void drawline(Point sp, Point ep, Graphics gp, int n)
        {
            // Any n other than 1 gets the 1-wide pen.
            int iwidth = 1;
            if (n == 1)
                iwidth = 2;
            Pen pn = new Pen(LineColor, iwidth);
            gp.DrawLine(pn, sp, ep);
        }
        private void drawrectangle(Brush ColorB, Point P1, Point P2, Graphics gp) //画矩形
        {
            // P2 holds width and height, not the opposite corner.
            gp.FillRectangle(ColorB, P1.X, P1.Y, P2.X, P2.Y);
        }
        /// <summary>
        /// rowcount comes from the grid passed in here, while the columns come from the grid given
        /// to the constructor. The matched paper size is applied to the document's default page
        /// settings.
        /// </summary>
        public void print(SuperGridControl dgvw)
        {
            rowcount = 0;
            string papename = this.Page_Size(PageSheet);
            // If the current printer lists no paper with this name, the default paper is
            // unchanged; if several match, the last one wins.
            foreach (PaperSize size in printdocument.PrinterSettings.PaperSizes)
            {
                if (papename == size.PaperName)
                {
                    printdocument.DefaultPageSettings.PaperSize = size;
                }
            }
            rowcount = dgvw.PrimaryGrid.Rows.Count;
            try
            {
                // PageScape overrides whatever orientation the default settings hold.
                printdocument.DefaultPageSettings.Landscape = PageScape;
                this.pagesetupdialog.Document = this.printdocument;
                this.printpreviewdialog.WindowState = FormWindowState.Maximized;
                printpreviewdialog.PrintPreviewControl.Zoom = 1;
                // Showing the preview renders every page through printdocument_printpage; printing
                // from the dialog renders them again.
                printpreviewdialog.ShowDialog();

            }
            catch (Exception er)
            {
                // Any failure is rethrown as a plain Exception that keeps only the original
                // message, behind a prefix.
                throw new System.Exception("printer error." + er.Message);
            }
        }

    }
}
