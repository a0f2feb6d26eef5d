/*
 * Builds a defibrillator summary PDF in memory with iText, as a single table on landscape A4
 * pages. Each formatter key becomes a column header, and each formatter value turns a record into
 * that column's cell text. The public method runs this synchronous build and returns the finished
 * bytes.
 */
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators.Pdf
{
    public class LocalPdfGenerator : IPdfGenerator
    {
        private IPdfGeneratorConfig _pdfGeneratorConfig = null;
        public LocalPdfGenerator(IPdfGeneratorConfig pdfGeneratorConfig)
        {
            _pdfGeneratorConfig = pdfGeneratorConfig;
        }

        public async Task<byte[]> CreateDefibrillatorSummary(IList<SummaryRecord> data, Dictionary<string, Func<SummaryRecordFormatter, string>> formatters)
        {
            using (var stream = new MemoryStream())
            {
                GeneratePdf(data, formatters, stream);
                // The bytes are copied after GeneratePdf has closed the document;
                // MemoryStream.ToArray still works on a closed stream.
                return await Task.FromResult(stream.ToArray());
            }
        }

        private void GeneratePdf(IList<SummaryRecord> data, Dictionary<string, Func<SummaryRecordFormatter, string>> formatters, MemoryStream stream)
        {
            var writer = new PdfWriter(stream);
            var pdf = new PdfDocument(writer);
            var document = new Document(pdf, iText.Kernel.Geom.PageSize.A4.Rotate());
            var table = new Table(UnitValue.CreatePercentArray(formatters.Keys.Count)).UseAllAvailableWidth();
            formatters.Keys.ToList().ForEach(k =>
            {
                table.AddHeaderCell(k);
            });

            // Values are listed in the same order as Keys, so each cell lands under its own
            // header, one cell per formatter per record.
            var cellFormatters = formatters.Values.ToList();
            data.ToList().ForEach(row =>
            {
                var formatted = new SummaryRecordFormatter(row);
                cellFormatters.ForEach(f =>
                {
                    table.AddCell(f.Invoke(formatted));
                });
            });

            document.Add(table);
            document.Close();
        }
    }
}
