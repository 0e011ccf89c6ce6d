/*
 * Shows a nullable bool as one of three images in a grid column. The column installs a cell
 * template whose formatting turns each value into an image from a shared T.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Grid column for bool? values, drawn with the true, false or null image of T.
    /// </summary>
    class NullableBoolImageColumn<T> : DataGridViewImageColumn where T : ImagePair, new()
    {
        public NullableBoolImageColumn()
        {
            this.CellTemplate = new NullableBoolImageCell<T>();
            this.ValueType = typeof(bool?);
        }
    }

    class NullableBoolImageCell<T> : DataGridViewImageCell where T : ImagePair, new()
    {
        /// <summary>
        /// Static in a generic class, so there is one T for each closed cell type, shared by all of
        /// that type's cells.
        /// </summary>
        private static T images = new T();

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Any value that is not a bool, including DBNull, also gets the null image.
            bool? b = value as bool?;
            if (b == null) return images.NullImage;
            return b.Value ? images.TrueImage : images.FalseImage;
        }
    }
}
