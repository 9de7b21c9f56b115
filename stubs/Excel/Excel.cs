// Stands in for Excel through Microsoft.Office.Interop.Excel: workbooks are real .xlsx files read and written with ClosedXML.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            foreach (Workbook kitap in Workbooks.acik.ToArray())
                kitap.Close();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> acik = new List<Workbook>();

        public Workbook Add()
        {
            XLWorkbook kitap = new XLWorkbook();
            kitap.AddWorksheet("Sayfa1");
            return new Workbook(this, kitap);
        }

        public Workbook Open(string Filename)
        {
            return new Workbook(this, new XLWorkbook(Filename));
        }
    }

    public class Workbook
    {
        private readonly Workbooks liste;
        private readonly XLWorkbook kitap;

        internal Workbook(Workbooks liste, XLWorkbook kitap)
        {
            this.liste = liste;
            this.kitap = kitap;
            Worksheets = new Sheets(kitap);
            liste.acik.Add(this);
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object Filename)
        {
            kitap.SaveAs((string)Filename);
        }

        public void Close()
        {
            kitap.Dispose();
            liste.acik.Remove(this);
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook kitap;

        internal Sheets(XLWorkbook kitap)
        {
            this.kitap = kitap;
        }

        public object this[object Index]
        {
            get { return new Worksheet(kitap.Worksheet(Convert.ToInt32(Index))); }
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sayfa)
        {
            Cells = new Range(sayfa, null);
        }

        public Range Cells { get; }
    }

    // Cells (the whole sheet) or one cell of it.
    public class Range
    {
        private readonly IXLWorksheet sayfa;
        private readonly IXLCell hucre;

        internal Range(IXLWorksheet sayfa, IXLCell hucre)
        {
            this.sayfa = sayfa;
            this.hucre = hucre;
        }

        // Reading gives the cell; writing sets its value as Excel does, an empty value leaving it empty.
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sayfa, Hucre(RowIndex, ColumnIndex)); }
            set
            {
                if (value != null && !(value is DBNull))
                    Hucre(RowIndex, ColumnIndex).SetValue(value);
            }
        }

        // As Excel gives it: null when empty, a date as its serial number.
        public object Value2
        {
            get
            {
                if (hucre.IsEmpty()) return null;
                object deger = hucre.Value;
                return deger is DateTime ? ((DateTime)deger).ToOADate() : deger;
            }
        }

        private IXLCell Hucre(object satir, object sutun)
        {
            return sayfa.Cell(Convert.ToInt32(satir), Convert.ToInt32(sutun));
        }
    }
}
