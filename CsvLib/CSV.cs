/*
 * Holds a table of strings as a list of row lists, reads it from comma-separated text and writes
 * it back out. The CSV object owns the row data and a separate column count. The Rows and Columns
 * views, and the Row and Column objects they hand out, all read and change that one store, so a
 * change made through any of them is seen by all. Every row is kept at exactly the column count:
 * the constructor pads short rows, and each added row or column is filled with empty strings. When
 * the table is resizable, cell reads past the end return an empty string, while cell writes and
 * row or column lookups past the end grow the table; otherwise they throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections;

namespace CsvLib
{
    public class CSV
    {
        /// <summary>
        /// The public face of the table: callers get these abstract types, backed in this class by
        /// the private RowImpl, ColumnImpl, RowsImpl and ColumnsImpl below.
        /// </summary>
        public static class AccessTypes
        {
            public abstract class Row
                : IEnumerable<string>
            {
                /// <summary>
                /// Indexed by column position; in RowImpl, Count is the table's column count, not a
                /// per-row length.
                /// </summary>
                public abstract string this[int columnIndex]
                {
                    get;
                    set;
                }

                public abstract int Count
                {
                    get;
                }

                public abstract IEnumerator<string> GetEnumerator();

                /// <summary>
                /// The non-generic enumerator forwards to the generic one, so both kinds of foreach
                /// see the same sequence; the three collection types below do the same.
                /// </summary>
                System.Collections.IEnumerator IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }
            }

            public abstract class Column
                : IEnumerable<string>
            {
                /// <summary>
                /// Indexed by row position; in ColumnImpl, Count is the table's row count.
                /// </summary>
                public abstract string this[int rowIndex]
                {
                    get;
                    set;
                }

                public abstract int Count
                {
                    get;
                }

                public abstract IEnumerator<string> GetEnumerator();

                System.Collections.IEnumerator IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }
            }

            public abstract class Rows
                : IEnumerable<Row>
            {
                public abstract Row this[int rowIndex]
                {
                    get;
                }

                /// <summary>
                /// Insert accepts a position equal to Count, which appends.
                /// </summary>
                public abstract Row AddNew();

                public abstract Row Insert(int rowIndex);

                public abstract void Remove(int rowIndex);

                public abstract int Count
                {
                    get;
                }

                public abstract IEnumerator<Row> GetEnumerator();

                System.Collections.IEnumerator IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }
            }

            public abstract class Columns
                : IEnumerable<Column>
            {
                public abstract Column this[int columnIndex]
                {
                    get;
                }

                public abstract Column AddNew();

                public abstract Column Insert(int columnIndex);

                public abstract void Remove(int columnIndex);

                public abstract int Count
                {
                    get;
                }

                public abstract IEnumerator<Column> GetEnumerator();

                System.Collections.IEnumerator IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }
            }
        }
        
        /// <summary>
        /// Binds to the row's list object itself when created, not to its position, so it keeps
        /// using that same row after rows are inserted or removed before it.
        /// </summary>
        private class RowImpl
            : AccessTypes.Row
        {
            private CSV owner;
            private List<string> row;

            public RowImpl(CSV owner, int rowIndex)
            {
                this.owner = owner;
                row = owner._rowsData[rowIndex];
            }

            public override string this[int columnIndex]
            {
                get
                {
                    // Every row list matches the column count, so this check also bounds row.
                    // Negative indexes pass the check and reach the list, which throws
                    // ArgumentOutOfRangeException.
                    if (columnIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            return defaultCellValue;
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }
                    return row[columnIndex];
                }
                set
                {
                    if (columnIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            // Columns.AddNew appends a cell to every row list, this one included,
                            // so the loop ends once this row is long enough. For example, Count 2
                            // and index 4 adds three columns.
                            while (columnIndex >= Count)
                            {
                                owner.Columns.AddNew();
                            }
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }
                    row[columnIndex] = value;
                }
            }

            public override int Count
            {
                get
                {
                    return owner.Columns.Count;
                }
            }

            /// <summary>
            /// Yields the cells of the underlying list directly; adding or removing columns during
            /// enumeration makes the List enumerator throw.
            /// </summary>
            public override IEnumerator<string> GetEnumerator()
            {
                return row.GetEnumerator();
            }
        }

        /// <summary>
        /// Remembers only a column position, so after a column is inserted or removed at a lower
        /// position it refers to whatever column now sits there. It holds the shared outer row
        /// list, so rows added later are visible.
        /// </summary>
        private class ColumnImpl
            : AccessTypes.Column
        {
            private CSV owner;
            private List<List<string>> rowsData;
            private int columnIndex;

            public ColumnImpl(CSV owner, int columnIndex)
            {
                this.owner = owner;
                rowsData = owner._rowsData;
                this.columnIndex = columnIndex;
            }

            public override string this[int rowIndex]
            {
                get
                {
                    if (rowIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            return defaultCellValue;
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }
                    return rowsData[rowIndex][columnIndex];
                }
                set
                {
                    // Count here is the number of rows.
                    if (rowIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            // Rows.AddNew builds each new row at the full column count, so this
                            // column position stays valid in the new rows.
                            while (rowIndex >= Count)
                            {
                                owner.Rows.AddNew();
                            }
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }
                    rowsData[rowIndex][columnIndex] = value;
                }
            }

            public override int Count
            {
                get
                {
                    return owner.Rows.Count;
                }
            }

            public override IEnumerator<string> GetEnumerator()
            {
                return new ColumnEnumerator(this);
            }

            /// <summary>
            /// Walks row positions by index rather than with a List enumerator, re-reading Count on
            /// every step, so rows added during the walk are visited and no modification check
            /// applies.
            /// </summary>
            private class ColumnEnumerator
                : IEnumerator<string>
            {
                private ColumnImpl owner;
                private int currentIndex;
                public ColumnEnumerator(ColumnImpl owner)
                {
                    this.owner = owner;
                    currentIndex = -1;
                    // Current is null before the first MoveNext and again after the end is
                    // reached.
                    Current = null;
                }
                public string Current
                {
                    get;
                    private set;
                }

                public void Dispose()
                {
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return Current;
                    }
                }

                public bool MoveNext()
                {
                    currentIndex++;
                    if (currentIndex < owner.Count)
                    {
                        Current = owner[currentIndex];
                        return true;
                    }
                    Current = null;
                    return false;
                }

                public void Reset()
                {
                    currentIndex = -1;
                    Current = null;
                }
            }
        }

        /// <summary>
        /// All row data lives in the owner's list. This class only checks positions and builds
        /// RowImpl views, making a new view object on every lookup.
        /// </summary>
        private class RowsImpl
            : AccessTypes.Rows
        {
            private CSV owner;

            public RowsImpl(CSV owner)
            {
                this.owner = owner;
            }

            public override AccessTypes.Row this[int rowIndex]
            {
                get
                {
                    // Unlike cell reads, looking up a row past the end grows the table when
                    // resizing is allowed. For example, Count 2 and index 4 appends three rows
                    // before the view is made.
                    if (rowIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            while (rowIndex >= Count)
                            {
                                AddNew();
                            }
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }

                    return new RowImpl(owner, rowIndex);
                }
            }

            public override AccessTypes.Row AddNew()
            {
                // The new row gets one empty string per current column, keeping every row at the
                // column count.
                owner._rowsData.Add(new List<string>(Enumerable.Repeat(defaultCellValue, owner.Columns.Count)));

                return new RowImpl(owner, Count - 1);
            }

            public override AccessTypes.Row Insert(int rowIndex)
            {
                // Past Count, a resizable table is first filled with empty rows up to the
                // position. For example, with Count 2, Insert(5) adds three rows, then inserts at
                // 5, leaving 6 rows.
                if (rowIndex > Count)
                {
                    if (owner._assignmentCanResize)
                    {
                        while (rowIndex > Count)
                        {
                            AddNew();
                        }
                    }
                    else
                    {
                        throw new IndexOutOfRangeException();
                    }
                }

                owner._rowsData.Insert(rowIndex, new List<string>(Enumerable.Repeat(defaultCellValue, owner.Columns.Count)));

                return new RowImpl(owner, rowIndex);
            }

            public override void Remove(int rowIndex)
            {
                // Only the upper bound is checked here; a negative position reaches RemoveAt,
                // which throws ArgumentOutOfRangeException.
                if (rowIndex >= Count)
                    throw new IndexOutOfRangeException();

                owner._rowsData.RemoveAt(rowIndex);
            }

            public override int Count
            {
                get
                {
                    return owner._rowsData.Count;
                }
            }

            public override IEnumerator<AccessTypes.Row> GetEnumerator()
            {
                return new RowsEnumerator(this);
            }

            /// <summary>
            /// Fetches each row through the owner's indexer, which makes a new RowImpl. The index
            /// there is always below Count, so enumeration never grows the table.
            /// </summary>
            private class RowsEnumerator
                : IEnumerator<AccessTypes.Row>
            {
                private RowsImpl owner;
                private int currentRowIndex;
                private AccessTypes.Row currentRow;

                public RowsEnumerator(RowsImpl owner)
                {
                    this.owner = owner;
                    currentRowIndex = -1;
                    currentRow = null;
                }

                public AccessTypes.Row Current
                {
                    get
                    {
                        return currentRow;
                    }
                }

                public void Dispose()
                {
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return Current;
                    }
                }

                public bool MoveNext()
                {
                    currentRowIndex++;
                    if (currentRowIndex < owner.Count)
                    {
                        currentRow = owner[currentRowIndex];
                        return true;
                    }
                    currentRow = null;
                    return false;
                }

                public void Reset()
                {
                    currentRowIndex = -1;
                    currentRow = null;
                }
            }
        }

        /// <summary>
        /// Columns have no list of their own. The count lives in the owner's _columnCount, and each
        /// column is one slot in every row list, so each change here walks all rows and then
        /// updates the count. Because the count is kept separately, a table with no rows can still
        /// have columns.
        /// </summary>
        private class ColumnsImpl
            : AccessTypes.Columns
        {
            private CSV owner;

            public ColumnsImpl(CSV owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Follows the same rule as row lookup: past the end, a resizable table gains columns
            /// before the view is made.
            /// </summary>
            public override AccessTypes.Column this[int columnIndex]
            {
                get
                {
                    if (columnIndex >= Count)
                    {
                        if (owner._assignmentCanResize)
                        {
                            while (columnIndex >= Count)
                            {
                                AddNew();
                            }
                        }
                        else
                        {
                            throw new IndexOutOfRangeException();
                        }
                    }
                    return new ColumnImpl(owner, columnIndex);
                }
            }

            public override AccessTypes.Column AddNew()
            {
                foreach (List<string> rowData in owner._rowsData)
                {
                    rowData.Add(defaultCellValue);
                }

                // Incremented after the rows are extended, so Count - 1 below points at the new
                // last slot.
                owner._columnCount++;

                return new ColumnImpl(owner, Count - 1);
            }

            public override AccessTypes.Column Insert(int columnIndex)
            {
                // Follows the same rule as row insertion: position Count appends, and a resizable
                // table reaches larger positions by appending empty columns first.
                if (columnIndex > Count)
                {
                    if (owner._assignmentCanResize)
                    {
                        while (columnIndex > Count)
                        {
                            AddNew();
                        }
                    }
                    else
                    {
                        throw new IndexOutOfRangeException();
                    }
                }
                foreach (List<string> rowData in owner._rowsData)
                {
                    rowData.Insert(columnIndex, defaultCellValue);
                }

                owner._columnCount++;

                return new ColumnImpl(owner, columnIndex);
            }

            public override void Remove(int columnIndex)
            {
                // A negative position passes this check, and the first row's RemoveAt throws
                // ArgumentOutOfRangeException; with no rows, the count is decremented anyway.
                if (columnIndex >= Count)
                    throw new IndexOutOfRangeException();

                foreach (List<string> rowData in owner._rowsData)
                {
                    rowData.RemoveAt(columnIndex);
                }

                owner._columnCount--;
            }

            public override int Count
            {
                get
                {
                    return owner._columnCount;
                }
            }

            public override IEnumerator<AccessTypes.Column> GetEnumerator()
            {
                return new ColumnsEnumerator(this);
            }

            /// <summary>
            /// Each step goes through the owner's indexer, so every position gets a new ColumnImpl.
            /// </summary>
            private class ColumnsEnumerator
                : IEnumerator<AccessTypes.Column>
            {
                private ColumnsImpl owner;
                private int currentColumnIndex;
                private AccessTypes.Column currentColumn;
                public ColumnsEnumerator(ColumnsImpl owner)
                {
                    this.owner = owner;
                    currentColumnIndex = -1;
                    currentColumn = null;
                }
                public AccessTypes.Column Current
                {
                    get
                    {
                        return currentColumn;
                    }
                }

                public void Dispose()
                {
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return Current;
                    }
                }

                public bool MoveNext()
                {
                    currentColumnIndex++;
                    if (currentColumnIndex < owner.Count)
                    {
                        currentColumn = owner[currentColumnIndex];
                        return true;
                    }
                    currentColumn = null;
                    return false;
                }

                public void Reset()
                {
                    currentColumnIndex = -1;
                    currentColumn = null;
                }
            }
        }

        /// <summary>
        /// Used for every cell that is created, padded or read from outside the table; Write also
        /// writes null cells as this.
        /// </summary>
        private const string defaultCellValue = "";
        /// <summary>
        /// The outer list holds rows and each inner list holds cells in column order. It is shared
        /// by reference with every view.
        /// </summary>
        private List<List<string>> _rowsData;
        /// <summary>
        /// Fixed at construction and copied by Clone; the views read it through their owner.
        /// </summary>
        private bool _assignmentCanResize;

        public CSV(bool assignmentCanResize = false)
            : this(new List<List<string>>(), assignmentCanResize) { }

        /// <summary>
        /// The chained constructor has already set _columnCount to 0 from the empty list, so the
        /// count is set here before rows are built at that width. A column count may be given with
        /// zero rows.
        /// </summary>
        public CSV(int rows, int columns, bool assignmentCanResize)
            : this(assignmentCanResize)
        {
            _columnCount = columns;
            for (int row = 0; row < rows; row++)
            {
                _rowsData.Add(new List<string>(Enumerable.Repeat(defaultCellValue, columns)));
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so this 0 is overwritten in the
        /// constructors below.
        /// </summary>
        private int _columnCount = 0;

        /// <summary>
        /// Takes the given list as is, without copying it. The column count is the longest row's
        /// length, and shorter rows are padded with empty strings: rows of 3 cells and 1 cell give
        /// 3 columns, and the second row gains two cells. An empty list gives 0 columns.
        /// </summary>
        private CSV(List<List<string>> rowsData, bool assignmentCanResize)
        {
            _assignmentCanResize = assignmentCanResize;
            _rowsData = rowsData;
            Rows = new RowsImpl(this);
            Columns = new ColumnsImpl(this);
            _columnCount = _rowsData.Any() ? _rowsData.Select(row => row.Count).Max() : 0;

            foreach (List<string> rowData in _rowsData)
            {
                if (rowData.Count < _columnCount)
                {
                    rowData.AddRange(Enumerable.Repeat(defaultCellValue, _columnCount - rowData.Count));
                }
            }
        }

        /// <summary>
        /// Copies each row list so the clone's cells change independently; strings are immutable,
        /// so they need no copy. The column count is recomputed from the copied rows, so with no
        /// rows it comes out 0.
        /// </summary>
        public CSV Clone()
        {
            var rowsDataCopy = new List<List<string>>(
                _rowsData.Select(row => new List<string>(row)));
            return new CSV(rowsDataCopy, _assignmentCanResize);
        }

        public void Write(string filePath)
        {
            // FileMode.Create makes a new file or truncates an existing one, and FileShare.Read
            // lets others read it while it is written.
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                Write(fs);
            }
        }

        /// <summary>
        /// Rows are joined by CRLF with none after the last row, and cells are joined by commas.
        /// Disposing the StreamWriter also closes outputStream.
        /// </summary>
        public void Write(Stream outputStream)
        {
            using (var sw = new StreamWriter(outputStream) { NewLine = "\r\n" })
            {
                for (int rowIndex = 0; rowIndex < _rowsData.Count; rowIndex++)
                {
                    var row = _rowsData[rowIndex];
                    for (int cellIndex = 0; cellIndex < row.Count; cellIndex++)
                    {
                        // Embedded quotes are doubled first, and any cell holding a comma, CR, LF
                        // or quote is then wrapped in quotes: a"b becomes a""b, then "a""b". Other
                        // cells, including those with leading or trailing spaces, are written as
                        // they are.
                        var cellContent = (row[cellIndex] ?? defaultCellValue).Replace(@"""", @"""""");
                        if (cellContent.Contains(',') ||
                            cellContent.Contains('\r') ||
                            cellContent.Contains('\n') ||
                            cellContent.Contains('"'))
                        {
                            sw.Write(@""""+cellContent+@"""");
                        }
                        else
                        {
                            sw.Write(@""+cellContent);
                        }
                        if ((cellIndex + 1) < row.Count)
                        {
                            sw.Write(',');
                        }
                    }
                    if ((rowIndex + 1) < _rowsData.Count)
                    {
                        sw.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Reads one character at a time through a small state machine. buildCell collects the
        /// current cell, prevChar holds a quote whose meaning is not yet known, lastRead holds the
        /// previous character, and quotedString says whether separators are literal. The list
        /// starts with one open row, so an empty stream yields one row and no columns. Rows may
        /// come out with different lengths; the constructor pads them.
        /// </summary>
        public static CSV FromStream(Stream inputStream, bool assignmentCanResize = false)
        {
            var currentRowData = new List<string> ();
            var rowsData = new List<List<string>>() { currentRowData };

            var buffer = new char[1];
            using (StreamReader sr = new StreamReader(inputStream))
            {
                string buildCell = "";
                char prevChar = '\0';
                char lastRead = '\0';
                bool quotedString = false;
                while (!sr.EndOfStream)
                {
                    // Takes the character from the previous pass before the next one is read; it
                    // is only used to pair an LF with a preceding CR.
                    lastRead = buffer[0];
                    sr.Read(buffer, 0, 1);
                    // A quote not followed by another quote toggles quoting, decided only when the
                    // next character arrives. In "a", the quote before a opens quoting and the
                    // quote before the comma closes it, so the comma separates cells.
                    if (prevChar == '"' && buffer[0] != '"')
                    {
                        quotedString = !quotedString;
                    }
                    if (buffer[0] == '"')
                    {
                        // Two quotes in a row within a cell emit one literal quote and clear
                        // prevChar, so a third quote starts a fresh pair instead of joining this
                        // one. At the start of an unquoted cell the first quote opens quoting and
                        // the second is held as pending.
                        if (prevChar == '"')
                        {
                            if (quotedString || buildCell.Length > 0)
                            {
                                buildCell += '"';
                                prevChar = '\0';
                            }
                            else
                            {
                                // Since prevChar stays a quote, the next non-quote character
                                // toggles quoting off again, so two quotes followed by a comma
                                // give an empty cell.
                                quotedString = true;
                            }
                        }
                        else
                        {
                            prevChar = buffer[0];
                        }
                    }
                    else
                    {
                        prevChar = '\0';
                        // Inside quotes, commas, CR and LF go into the cell unchanged, so a quoted
                        // CRLF keeps both characters.
                        if (quotedString)
                        {
                            buildCell += buffer[0];
                        }
                        else
                        {
                            if (buffer[0] == ',')
                            {
                                currentRowData.Add(buildCell);
                                buildCell = "";
                            }
                            else if (buffer[0] == '\r' || (buffer[0] == '\n' && lastRead != '\r'))
                            {
                                // A cell is added at a row break only if it has text, so a line
                                // ending in a comma or an empty quoted cell gets one cell fewer.
                                // Padding restores it only if some other row is longer.
                                if (buildCell.Length > 0)
                                {
                                    currentRowData.Add(buildCell);
                                    buildCell = "";
                                }
                                // A carriage return, or a line feed not preceded by one, starts a
                                // new row.
                                currentRowData = new List<string>();
                                // A newline at the end of the input leaves a final row with no
                                // cells, which the constructor pads to full width; a blank line in
                                // the middle does the same.
                                rowsData.Add(currentRowData);
                            }
                            else if (buffer[0] == '\n')
                            {
                                //ignore \n that follows \r, the row break was already taken
                            }
                            else
                            {
                                buildCell += buffer[0];
                            }
                        }
                    }
                }
                // The last cell is kept only if it is nonempty, matching the row-break rule.
                // Disposing the reader also closes inputStream.
                if (buildCell.Length > 0)
                {
                    currentRowData.Add(buildCell);
                }
            }

            return new CSV(rowsData, assignmentCanResize);
        }

        public static CSV FromFile(string filePath, bool assignmentCanResize = false)
        {
            // FileShare.ReadWrite allows the file to be open elsewhere for writing while it is
            // read here.
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return FromStream(fs, assignmentCanResize);
            }
        }

        /// <summary>
        /// Reads outside the table return defaultCellValue without growing it when resizable.
        /// Writes grow rows first and then columns, so new rows are built at the old width and then
        /// widened along with the rest: on a 2 by 2 table, setting [3,4] adds two rows and three
        /// columns. Negative indexes reach the lists and throw ArgumentOutOfRangeException.
        /// </summary>
        public string this[int rowIndex, int columnIndex]
        {
            get
            {
                if (rowIndex >= Rows.Count || columnIndex >= Columns.Count)
                {
                    if (_assignmentCanResize)
                    {
                        return defaultCellValue;
                    }
                    else
                    {
                        throw new IndexOutOfRangeException();
                    }
                }
                return _rowsData[rowIndex][columnIndex];
            }
            set
            {
                if (rowIndex >= Rows.Count || columnIndex >= Columns.Count)
                {
                    if (_assignmentCanResize)
                    {
                        while (rowIndex >= Rows.Count)
                        {
                            Rows.AddNew();
                        }
                        while (columnIndex >= Columns.Count)
                        {
                            Columns.AddNew();
                        }
                    }
                    else
                    {
                        throw new IndexOutOfRangeException();
                    }
                }
                _rowsData[rowIndex][columnIndex] = value;
            }
        }

        /// <summary>
        /// Set once by the private constructor, which every public constructor, Clone and
        /// FromStream go through.
        /// </summary>
        public AccessTypes.Columns Columns
        {
            get;
            private set;
        }
        public AccessTypes.Rows Rows
        {
            get;
            private set;
        }
    }
}
