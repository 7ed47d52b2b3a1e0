// Stand-in for FastReport .NET's exports (FastReport.Export.*). PDFExport writes a plain PDF with the
// prepared rows as text (see Report.TextLines); the other export types, which the parts only import,
// write the rows as plain text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        /// <summary>
        /// Never read in this stub, so nothing opens the result after an export. In FastReport a
        /// true value opens the exported file.
        /// </summary>
        public bool OpenAfterExport { get; set; }

        public virtual void Export(Report report, Stream stream)
        {
            // Every export type without its own override writes the prepared rows as UTF-8 text
            // lines, whatever format its name stands for. In FastReport each export writes its own
            // format.
            byte[] text = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, report.TextLines()) + Environment.NewLine);
            stream.Write(text, 0, text.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Ignored: this stub never embeds fonts and always names the standard Courier font.
        /// FastReport embeds the report's fonts when this is true.
        /// </summary>
        public bool EmbeddingFonts { get; set; }

        /// <summary>A4 landscape pages of Courier 8pt text, 60 lines a page, lines cut at 160 characters.</summary>
        public override void Export(Report report, Stream stream)
        {
            List<string> lines = report.TextLines();
            const int perPage = 60;
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            // objects: 1 catalog, 2 pages, 3 font, then per page: page, content
            List<long> offsets = new List<long>();
            Encoding latin1 = Encoding.GetEncoding(28591);
            MemoryStream ms = new MemoryStream();
            Action<string> write = s => { byte[] b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            Action<int, string> obj = (n, body) => { offsets.Add(ms.Position); write(n + " 0 obj\n" + body + "\nendobj\n"); };
            obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages; i++) kids.Append(4 + 2 * i).Append(" 0 R ");
            obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
            obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages; i++)
            {
                StringBuilder c = new StringBuilder("BT /F1 8 Tf 10 TL 30 565 Td\n");
                for (int j = i * perPage; j < Math.Min(lines.Count, (i + 1) * perPage); j++)
                    c.Append('(').Append(Escape(lines[j])).Append(") Tj T*\n");
                c.Append("ET");
                string content = c.ToString();
                obj(4 + 2 * i, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                obj(5 + 2 * i, "<< /Length " + latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
            }
            long xref = ms.Position;
            StringBuilder x = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) x.Append(o.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            x.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            write(x.ToString());
            ms.Position = 0;
            ms.CopyTo(stream);
        }

        private static string Escape(string s)
        {
            if (s.Length > 160) s = s.Substring(0, 160);
            StringBuilder b = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '(' || ch == ')' || ch == '\\') b.Append('\\').Append(ch);
                else if (ch < 32 || ch > 255) b.Append('?');
                else b.Append(ch);
            }
            return b.ToString();
        }
    }
}

// The parts import these namespaces; each holds the export type of the real library's name.
namespace FastReport.Export.Html { public class HTMLExport : FastReport.Export.ExportBase { } }
namespace FastReport.Export.Image { public class ImageExport : FastReport.Export.ExportBase { } }
namespace FastReport.Export.RichText { public class RTFExport : FastReport.Export.ExportBase { } }
namespace FastReport.Export.OoXML { public class Word2007Export : FastReport.Export.ExportBase { } }
namespace FastReport.Export.Csv { public class CSVExport : FastReport.Export.ExportBase { } }
