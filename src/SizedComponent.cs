using System;
using System.ComponentModel;

namespace ClassLibrary1
{
    // This sample shows how to apply a custom TypeConverter and
    // also DesignerSerializationVisibilityAttribute to a property
    // - Property Size has a SizeConverter
    // - Property Size has a DesignerSerializationVisibilityAttribute
    public class SizedComponent : Component
    {
        // A Size object. This is a private member.
        private Size _size;

        public SizedComponent()
        {
            _size = new Size();
        }

        /// <summary>
        /// Content visibility makes the designer save the Size's own members rather than the Size
        /// as one value.
        /// </summary>
        [TypeConverter(typeof(SizeConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }
    }

    // A TypeConverter class that converts a Size object to a string and vice versa
    public class SizeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            else
                return false;
        }

        // Converts from string to size class
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // If value is null or is an empty string, return an empty size
            if (value == null || value.ToString().Length == 0)
                {return new Size();}
            else
            {
                // We got a string. So we need to get a width and a height.
                char sep = (culture ?? System.Globalization.CultureInfo.CurrentCulture).TextInfo.ListSeparator[0];
                // Any non-null value that is not a string fails this cast.
                string strValue = (string)value;
                // Only the first character of the list separator is used. Text with fewer than two
                // fields throws when the second is read, and any fields after the second are
                // ignored.
                string[] strValues = strValue.Split(sep);
                Int32Converter intConverter = new Int32Converter();

                return new Size(
                    (int)intConverter.ConvertFromString(context, culture, strValues[0]),
                    (int)intConverter.ConvertFromString(context, culture, strValues[1])
                    );
            }
        }

        // Tells whether a size class can be converted to a string
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            else
                return false;
        }

        // Converts a size class to a string
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A null value returns an empty string whatever the destination type, and parsing an
            // empty string returns a new Size.
            if (value == null) return System.String.Empty;

            if (destinationType == typeof(string))
            {
                Size size = (Size)value;

                // Each number is formatted with the same context and culture that is used for
                // parsing, so text this method writes can be parsed back under that culture.
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(int));

                // Build a string like so: 123;145
                char sep = (culture ?? System.Globalization.CultureInfo.CurrentCulture).TextInfo.ListSeparator[0];
                // Length is written first and Width second. Parsing passes the fields to the Size
                // constructor in the order they appear.
                string[] str = new string[]
                    {
                        converter.ConvertToString(context, culture, size.Length),
                        converter.ConvertToString(context, culture, size.Width)
                    };

                // With a list separator of ";", Length 123 and Width 145 give "123;145".
                return string.Join(sep.ToString(), str);
            }
            else
                return string.Empty;
        }
    }
}
