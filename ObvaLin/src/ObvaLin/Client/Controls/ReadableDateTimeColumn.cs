/*
 * Grid column whose cells use ReadableDateTimeCell, hold DateTime values and sort automatically
 * from the header.
 */
using System;
using System.Windows.Forms;

namespace ObvaLin.Client.Controls
{
	class ReadableDateTimeColumn : DataGridViewColumn
	{
		public ReadableDateTimeColumn()
		{
            this.CellTemplate = new ReadableDateTimeCell();
            this.ValueType = typeof(DateTime);
            this.SortMode = DataGridViewColumnSortMode.Automatic;
		}
	}
}
