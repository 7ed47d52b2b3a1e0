// Stand-in for FastReport .NET's preview and designer windows: the preview lists the prepared rows
// (one grid per data source) with Print, Save (PDF), Email and Edit buttons as Config.PreviewSettings
// allows; the designer shows the .frx text and saves it back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Export.Pdf;

namespace FastReport
{
    internal class ReportPreviewForm : Form
    {
        private readonly Report report;

        public ReportPreviewForm(Report report)
        {
            this.report = report;
            Text = report.ReportInfo.Name;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            PreviewButtons buttons = Utils.Config.PreviewSettings.Buttons;

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (DataSourceBase ds in report.Dictionary.DataSources)
            {
                TabPage page = new TabPage(ds.Name + " (" + ds.Table.Rows.Count + ")");
                // Each data source shows as a read-only grid of its table rows. The FastReport
                // preview instead draws the laid-out report pages.
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = ds.Table, Name = "grd_" + ds.Name });
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);

            List<string> pars = new List<string>();
            foreach (KeyValuePair<string, string> p in report.PreparedParameters) pars.Add(p.Key + " = " + p.Value);
            Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = false, Height = 36, Text = report.ReportInfo.Name + Environment.NewLine + string.Join("; ", pars) });

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            if ((buttons & PreviewButtons.Print) != 0) AddButton(bar, "Print", (s, e) => report.Print());
            // Save offers PDF only. FastReport's preview Save button offers its list of export
            // formats.
            if ((buttons & PreviewButtons.Save) != 0) AddButton(bar, "Save PDF", (s, e) => SavePdf());
            if ((buttons & PreviewButtons.Email) != 0) AddButton(bar, "Email", (s, e) => Email());
            if ((buttons & PreviewButtons.Edit) != 0) AddButton(bar, "Edit", (s, e) => report.Design(true));
            if ((buttons & PreviewButtons.Close) != 0) AddButton(bar, "Close", (s, e) => Close());
            Controls.Add(bar);
        }

        private static void AddButton(Control bar, string text, EventHandler click)
        {
            Button b = new Button { Text = text, Name = "btn" + text.Replace(" ", ""), AutoSize = true };
            b.Click += click;
            bar.Controls.Add(b);
        }

        private void SavePdf()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF|*.pdf", FileName = report.ReportInfo.Name + ".pdf" })
                if (dlg.ShowDialog(this) == DialogResult.OK) report.Export(new PDFExport(), dlg.FileName);
        }

        /// <summary>As the real preview: asks for the recipient, then sends the PDF with the shared EmailSettings.</summary>
        private void Email()
        {
            EmailSettings es = EnvironmentSettings.SharedEmailSettings;
            string to = Prompt("E-mail to:");
            if (string.IsNullOrEmpty(to)) return;
            try
            {
                string file = Path.Combine(Path.GetTempPath(), (report.ReportInfo.Name ?? "report").Replace(' ', '_').Replace('#', '_') + ".pdf");
                report.Export(new PDFExport(), file);
                using (MailMessage m = new MailMessage(new MailAddress(es.Address, es.Name), new MailAddress(to)))
                using (SmtpClient c = new SmtpClient(es.Host, es.Port) { EnableSsl = es.EnableSSL })
                {
                    if (es.UserName.Length > 0) c.Credentials = new NetworkCredential(es.UserName, es.Password);
                    m.Subject = report.ReportInfo.Name;
                    m.Body = es.MessageTemplate;
                    m.Attachments.Add(new Attachment(file));
                    c.Send(m);
                }
                MessageBox.Show(this, "The e-mail was sent.");
            }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, "E-mail failed"); }
        }

        private string Prompt(string caption)
        {
            using (Form f = new Form { Text = caption, Size = new Size(360, 110), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox box = new TextBox { Dock = DockStyle.Top, Name = "txtTo" };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                f.Controls.Add(box); f.Controls.Add(ok); f.AcceptButton = ok;
                return f.ShowDialog(this) == DialogResult.OK ? box.Text.Trim() : null;
            }
        }
    }

    internal class ReportDesignForm : Form
    {
        public ReportDesignForm(string fileName)
        {
            Text = "Report template - " + fileName;
            Size = new Size(900, 600);
            TextBox box = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
            // The template is edited as raw .frx text, and a missing file opens empty. Save writes
            // the text back with no check that it is still a valid report, unlike FastReport's
            // visual designer.
            box.Text = File.Exists(fileName) ? File.ReadAllText(fileName) : string.Empty;
            Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += (s, e) => { File.WriteAllText(fileName, box.Text); Close(); };
            Controls.Add(box);
            Controls.Add(save);
        }
    }
}
