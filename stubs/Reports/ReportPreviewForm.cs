// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: the preview window. It shows
// the pages of a report as they are printed (A4) and prints them through the print dialog.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReportRenderer
{
    public class ReportPreviewForm : Form
    {
        /// <summary>A4 at 100 dots an inch, so that a pixel is the printer's hundredth of an inch.</summary>
        private static readonly Size PageSize = new Size(827, 1169);

        private readonly List<Bitmap> pages = new List<Bitmap>();

        public ReportPreviewForm(ReportDocument document)
        {
            Document = document;
            RenderPages();
            InitializeComponent();
        }

        public ReportDocument Document { get; }

        private void RenderPages()
        {
            var painter = new ReportPainter(Document);
            var margins = ReportPrinter.PageMargins;
            var bounds = new RectangleF(margins.Left, margins.Top,
                PageSize.Width - margins.Left - margins.Right, PageSize.Height - margins.Top - margins.Bottom);
            bool more;
            do
            {
                var page = new Bitmap(PageSize.Width, PageSize.Height);
                page.SetResolution(100f, 100f);
                using (var graphics = Graphics.FromImage(page))
                {
                    graphics.PageUnit = GraphicsUnit.Pixel;
                    graphics.Clear(Color.White);
                    more = painter.DrawPage(graphics, bounds);
                }
                pages.Add(page);
            }
            while (more);
        }

        private void InitializeComponent()
        {
            var pagesPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.DimGray
            };
            foreach (var page in pages)
            {
                pagesPanel.Controls.Add(new PictureBox
                {
                    Image = page,
                    Size = page.Size,
                    Margin = new Padding(12),
                    BorderStyle = BorderStyle.FixedSingle
                });
            }
            var printButton = new ToolStripButton("Print...");
            printButton.Click += (sender, e) => Print();
            var toolStrip = new ToolStrip();
            toolStrip.Items.Add(printButton);
            toolStrip.Items.Add(new ToolStripLabel(pages.Count == 1 ? "1 page" : pages.Count + " pages"));
            Controls.Add(pagesPanel);
            Controls.Add(toolStrip);
            Text = Document.Title;
            ClientSize = new Size(PageSize.Width + 48, 760);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void Print()
        {
            using (var printDialog = new PrintDialog { UseEXDialog = true })
            {
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    ReportPrinter.Print(Document, printDialog.PrinterSettings);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                pages.ForEach(page => page.Dispose());
            }
            base.Dispose(disposing);
        }
    }
}
