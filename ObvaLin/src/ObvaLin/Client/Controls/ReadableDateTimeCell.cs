using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Shows a DateTime as ReplayHelper.Time2ReadableString does ("刚刚", "5分钟前", "昨天(12:30)",
    /// ...); the cell keeps the DateTime, so sorting is by time.
    /// </summary>
    class ReadableDateTimeCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value is DateTime)
            {
                return ReplayHelper.Time2ReadableString((DateTime)value);
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }
}
