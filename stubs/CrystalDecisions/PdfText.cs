// Stand-in for the SAP Crystal Reports runtime's export engine: renders the stand-in ReportDocument's export as a minimal one-page PDF of plain text lines (the real runtime is not served).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class PdfText
    {
        private const int PageWidth = 612, PageHeight = 792, Left = 50, Top = 742, FontSize = 10, Leading = 14;

        internal static byte[] Render(string title, IList<string> lines)
        {
            var content = new StringBuilder();
            content.Append("BT\n/F1 ").Append(FontSize + 4).Append(" Tf\n").Append(Left).Append(' ').Append(Top).Append(" Td\n");
            content.Append('(').Append(Escape(title)).Append(") Tj\n/F1 ").Append(FontSize).Append(" Tf\n").Append(Leading).Append(" TL\nT*\n");
            // Every line goes on the one page with no page breaks, unlike the Crystal Reports
            // export, which paginates. Lines that would fall below the bottom of the MediaBox are
            // not shown.
            foreach (string line in lines)
                content.Append("T* (").Append(Escape(line)).Append(") Tj\n");
            content.Append("ET");
            byte[] stream = Latin1(content.ToString());

            var objects = new List<byte[]>
            {
                Latin1("<< /Type /Catalog /Pages 2 0 R >>"),
                Latin1("<< /Type /Pages /Kids [3 0 R] /Count 1 >>"),
                Latin1("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + PageWidth + " " + PageHeight + "] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>"),
                Latin1("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"),
                Concat(Latin1("<< /Length " + stream.Length + " >>\nstream\n"), stream, Latin1("\nendstream")),
            };

            using (var pdf = new MemoryStream())
            {
                Write(pdf, Latin1("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n"));
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    Write(pdf, Latin1((i + 1) + " 0 obj\n"));
                    Write(pdf, objects[i]);
                    Write(pdf, Latin1("\nendobj\n"));
                }
                long xref = pdf.Position;
                var table = new StringBuilder();
                table.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    table.Append(offset.ToString("D10")).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                Write(pdf, Latin1(table.ToString()));
                return pdf.ToArray();
            }
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append(' ');
                else if (c > '\u00ff' || (c >= '\u007f' && c <= '\u009f')) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // Latin-1 bytes: WinAnsiEncoding agrees with Latin-1 for every character Escape keeps (it replaces 0x7F-0x9F and anything above 0xFF)
        private static byte[] Latin1(string s)
        {
            var bytes = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
                bytes[i] = (byte)s[i];
            return bytes;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            using (var ms = new MemoryStream())
            {
                foreach (byte[] part in parts) Write(ms, part);
                return ms.ToArray();
            }
        }

        private static void Write(Stream s, byte[] bytes) => s.Write(bytes, 0, bytes.Length);
    }
}
