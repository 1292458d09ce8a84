// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM interface), written from this
// project's calls: a new Excel instance, a new workbook and writes to Cells[row, column].
// Excel cannot run here, so creating the Application throws.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Holds the members of Application. They sit in this base class because C# does not let a
    /// class declare a member named like itself (Application.Application).
    /// </summary>
    public abstract class _Application
    {
        private readonly Workbooks mWorkbooks = new Workbooks();
        private readonly Range mCells = new Range();

        public Application Application
        {
            get { return (Application)this; }
        }

        public Workbooks Workbooks
        {
            get { return mWorkbooks; }
        }

        public Range Cells
        {
            get { return mCells; }
        }

        public bool Visible { get; set; }
    }

    public class Application : _Application
    {
        public Application()
        {
            throw new NotSupportedException("Exporting to a workbook needs Microsoft Excel, which is not available here.");
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> mList = new List<Workbook>();

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            mList.Add(book);
            return book;
        }
    }

    public class Workbook
    {
    }

    public class Range
    {
        private readonly Dictionary<long, object> mValues = new Dictionary<long, object>();

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object v;
                return mValues.TryGetValue(Key(RowIndex, ColumnIndex), out v) ? v : null;
            }
            set { mValues[Key(RowIndex, ColumnIndex)] = value; }
        }

        private static long Key(object row, object column)
        {
            return ((long)Convert.ToInt32(row) << 32) | (uint)Convert.ToInt32(column);
        }
    }
}
