/*
 * Parses SLK text into per-column lists of the columns the caller requests, and does all the work
 * in the constructor. Requested id columns store each value as an int made by
 * GameItem.IntFromStringId, and the other columns store raw strings. Row 1 of the SLK supplies
 * headers that bind SLK column numbers to requested names. Each later row r is stored at list
 * index r - 2. rowIndeces lets FindRow turn an id back into that index, while GetString and GetInt
 * read cells by index and column name.
 */
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
    internal class SlkReader
    {
        private TextReader reader;
        /// <summary>
        /// For each id column, maps an id's int value to its zero-based data row.
        /// </summary>
        private Dictionary<string, Dictionary<int, int>>
            rowIndeces;
        /// <summary>
        /// The row of the last record that carried a Y field. Records without Y reuse it, and it
        /// stays -1 until a Y is seen.
        /// </summary>
        private int lastRow = -1;
        private Dictionary<int, string> nonIdColumnNames;
        private Dictionary<int, string> idColumnNames;
        private Dictionary<string, List<string>> nonIdColumns;
        private Dictionary<string, List<int>> idColumns;

        public SlkReader(string source, string[] allColumns, string[] idColumns)
        {
            reader = new StringReader(source);
            this.idColumns = new Dictionary<string, List<int>>(idColumns.Length);
            foreach (string column in idColumns)
            {
                this.idColumns.Add(column, new List<int>());
            }
            this.idColumnNames = new Dictionary<int, string>();

            this.nonIdColumns = new Dictionary<string, List<string>>(allColumns.Length);
            foreach (string column in allColumns)
            {
                // A name given in both arrays is kept only as an id column.
                if (!this.idColumns.ContainsKey(column))
                {
                    nonIdColumns.Add(column, new List<string>());
                }
            }
            this.nonIdColumnNames = new Dictionary<int, string>(allColumns.Length);

            rowIndeces = new Dictionary<string, Dictionary<int, int>>();
            // Parsing finishes here, so every getter sees the complete table.
            Read();
        }

        private void Read()
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                try
                {
                    // Only "C;" cell records are used, and other record types are ignored. An
                    // empty or truncated line throws IndexOutOfRangeException, and the catch below
                    // skips the whole line without calling SetValue.
                    if (line[0] == 'C' && line[1] == ';')
                    {
                        int i = 2;
                        char kind = line[i++];
                        // Fields are read in the order X, Y, K, and -1 marks a coordinate the
                        // record leaves out.
                        int xRaw = -1, yRaw = -1;
                        string xyRawValue = null;
                        if (kind == 'X')
                        {
                            xRaw = 0;
                            while ((kind = line[i++]) != ';')
                            {
                                // Decimal digits accumulate, so "C;X12;Y3;K5" gives column 12, row
                                // 3 and the value "5".
                                xRaw = xRaw * 10 + kind - '0';
                            }
                            kind = line[i++];
                        }
                        if (kind == 'Y')
                        {
                            yRaw = 0;
                            while ((kind = line[i++]) != ';')
                            {
                                yRaw = yRaw * 10 + kind - '0';
                            }
                            kind = line[i++];
                        }
                        if (kind == 'K')
                        {
                            if (line[i] == '"')
                            {
                                // A quoted value drops the opening quote and the line's last
                                // character, so K"abc" gives abc.
                                xyRawValue = line.Substring(i + 1, line.Length - i - 2);
                            }
                            else xyRawValue = line.Substring(i);
                        }
                        // A record without a K field still reaches SetValue, with a null value.
                        SetValue(xRaw, yRaw, xyRawValue);
                    }
                }
                catch (System.IndexOutOfRangeException) { }
            }
        }

        private void SetValue(int colOfSlk, int rowOfSlk, string value)
        {
            if (rowOfSlk == -1)
            {
                rowOfSlk = lastRow;
            }
            else lastRow = rowOfSlk;

            // Row 1 is the header row. A value that matches a requested name binds that SLK column
            // number, and other names are ignored. A second header for an already bound column
            // number makes Dictionary.Add throw ArgumentException, which the catch in Read does
            // not handle.
            if (rowOfSlk == 1)
            {
                if (value != null)
                {
                    if (nonIdColumns.ContainsKey(value))
                    {
                        nonIdColumnNames.Add(colOfSlk, value);
                    }
                    else if (idColumns.ContainsKey(value))
                    {
                        idColumnNames.Add(colOfSlk, value);
                        rowIndeces.Add(value, new Dictionary<int, int>());
                    }
                }
            }
            else if (colOfSlk != -1)
            {
                if (nonIdColumnNames.ContainsKey(colOfSlk))
                {
                    string column = nonIdColumnNames[colOfSlk];
                    List<string> list = nonIdColumns[column];
                    // Missing rows are padded with null, so SLK row 5 lands at index 3 even when
                    // rows 2 to 4 had no value in this column.
                    while (list.Count < (rowOfSlk - 2))
                    {
                        list.Add(null);
                    }
                    // Appends when the list ends exactly at this row, and otherwise overwrites the
                    // value already stored there.
                    if (list.Count == (rowOfSlk - 2)) list.Add(value);
                    else list[rowOfSlk - 2] = value;
                }
                else if (idColumnNames.ContainsKey(colOfSlk))
                {
                    string column = idColumnNames[colOfSlk];
                    List<int> list = idColumns[column];
                    while (list.Count < (rowOfSlk - 2))
                    {
                        list.Add(0);
                    }

                    // Ids are stored as ints. A value that converts to 0 is stored but not indexed
                    // for FindRow.
                    int intValue = GameItem.IntFromStringId(value);

                    if (list.Count == (rowOfSlk - 2)) list.Add(intValue);
                    else list[rowOfSlk - 2] = intValue;

                    var dict = rowIndeces[column];
                    if (intValue != 0)
                    {
                        if (!dict.ContainsKey(intValue)) dict.Add(intValue, rowOfSlk - 2);
                        else dict[intValue] = rowOfSlk - 2;
                    }
                }
            }
            else //Set a row value
            {
                // A record with a row but no column writes the same value into every bound column
                // of that row. Unlike the cell path, an id that is already indexed keeps its
                // earlier row here.
                foreach (int key in nonIdColumnNames.Keys)
                {
                    string column = nonIdColumnNames[key];
                    List<string> list = nonIdColumns[column];
                    while (list.Count < (rowOfSlk - 2))
                    {
                        list.Add(null);
                    }
                    if (list.Count == (rowOfSlk - 2)) list.Add(value);
                    else list[rowOfSlk - 2] = value;
                }
                foreach (int key in idColumnNames.Keys)
                {
                    string column = idColumnNames[key];
                    List<int> list = idColumns[column];
                    while (list.Count < (rowOfSlk - 2))
                    {
                        list.Add(0);
                    }
                    int intValue = GameItem.IntFromStringId(value);
                    var dict = rowIndeces[column];
                    if (intValue != 0 && !dict.ContainsKey(intValue)) dict.Add(intValue, rowOfSlk - 2);
                    if (list.Count == (rowOfSlk - 2)) list.Add(intValue);
                    else list[rowOfSlk - 2] = intValue;
                }
            }
        }

        public int RowCount
        {
            get
            {
                // Returns the length of one id column's list, or 0 when no id columns were
                // requested. A list only grows up to the last row that set a value in that column.
                foreach (string key in idColumns.Keys)
                {
                    return idColumns[key].Count;
                }
                return 0;
            }
        }

        public int FindRow(string column, int value)
        {
            if(rowIndeces.ContainsKey(column))
            {
                var dict = rowIndeces[column];
                if(dict.ContainsKey(value)) return dict[value];
            }
            // Returns 0 both when the column or id is unknown and when the id sits in the first
            // data row.
            return 0;
        }



        public string GetString(int row, string column)
        {
            try
            {
                // Looks in the string columns first. An unknown name throws KeyNotFoundException,
                // and the fallback then returns an id column's int as text. A row past the list's
                // end gives null.
                List<string> list = nonIdColumns[column];
                if (row < list.Count) return list[row];
                return null;
            }
            catch (KeyNotFoundException)
            {
                if (idColumns.ContainsKey(column))
                {
                    List<int> list = idColumns[column];
                    if (row < list.Count)
                        return list[row].ToString();
                }
                return null;
            }
        }

        public int GetInt(int row, string column)
        {
            // Unlike GetString, this throws for an unknown column or a row past the list's end.
            return idColumns[column][row];
        }
    }
}
