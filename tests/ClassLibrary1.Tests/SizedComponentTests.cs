/*
 * Tests the component's Size property through its PropertyDescriptor: reading and setting the
 * value, converting between Size and text both ways, and editing Length and Width as child
 * properties. xUnit builds a new instance of this class for each test, so each test gets a fresh
 * component and culture.
 */
using System.ComponentModel;
using System.Globalization;
using Xunit;

namespace ClassLibrary1.Tests
{
    // Goes through the Size property's descriptor, as a designer does.
    public class SizedComponentTests
    {
        private readonly SizedComponent _component = new SizedComponent();
        private readonly PropertyDescriptor _property;
        /// <summary>
        /// InvariantCulture is read-only, so a clone is taken; only the clone's ListSeparator can
        /// be changed.
        /// </summary>
        private readonly CultureInfo _culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();

        public SizedComponentTests()
        {
            _property = TypeDescriptor.GetProperties(_component)["Size"];
            // With ';' as separator, "123;145" reads as Length 123 and Width 145, and converting
            // Size(123, 145) writes that same text.
            _culture.TextInfo.ListSeparator = ";";
        }

        [Fact]
        public void ComponentCarriesSize()
        {
            Size size = (Size)_property.GetValue(_component);
            Assert.Equal(0, size.Length);
            Assert.Equal(0, size.Width);
            Assert.IsType<SizeConverter>(_property.Converter);

            _property.SetValue(_component, new Size(3, 4));
            Assert.Equal(3, _component.Size.Length);
        }

        [Fact]
        public void TextBecomesSize()
        {
            Size size = (Size)_property.Converter.ConvertFrom(null, _culture, "123;145");
            Assert.Equal(123, size.Length);
            Assert.Equal(145, size.Width);
            // Empty text and null both yield a Size whose members stay at zero.
            Assert.Equal(0, ((Size)_property.Converter.ConvertFrom(null, _culture, "")).Width);
            Assert.Equal(0, ((Size)_property.Converter.ConvertFrom(null, _culture, null)).Length);
        }

        [Fact]
        public void SizeBecomesTextThatParsesBack()
        {
            string text = _property.Converter.ConvertToString(null, _culture, new Size(123, 145));
            Assert.Equal("123;145", text);
            Size size = (Size)_property.Converter.ConvertFrom(null, _culture, text);
            Assert.Equal(145, size.Width);
            // A null value converts to an empty string, not to a Size's text.
            Assert.Equal("", _property.Converter.ConvertToString(null, _culture, null));

            // The overloads without a culture argument use the current culture.
            text = (string)_property.Converter.ConvertTo(new Size(7, 8), typeof(string));
            // The text is written and parsed under the same current culture, so the round trip
            // holds whatever its separator is.
            Assert.Equal(8, ((Size)_property.Converter.ConvertFromString(text)).Width);
        }

        [Fact]
        public void SizeIsSavedMemberByMember()
        {
            DesignerSerializationVisibilityAttribute visibility = (DesignerSerializationVisibilityAttribute)_property.Attributes[typeof(DesignerSerializationVisibilityAttribute)];
            Assert.Equal(DesignerSerializationVisibility.Content, visibility.Visibility);

            object size = _property.GetValue(_component);
            PropertyDescriptorCollection members = _property.GetChildProperties(size);
            // GetValue returned the component's own Size instance, so setting its members changes
            // _component.Size directly, as the next asserts check.
            members["Length"].SetValue(size, 5);
            members["Width"].SetValue(size, 6);
            Assert.Equal(5, _component.Size.Length);
            Assert.Equal(6, _component.Size.Width);
        }

        [Fact]
        public void ConvertsOnlyStrings()
        {
            Assert.True(_property.Converter.CanConvertFrom(typeof(string)));
            // Only string sources and targets are accepted, so an int such as 5 cannot be
            // converted.
            Assert.False(_property.Converter.CanConvertFrom(typeof(int)));
            Assert.True(_property.Converter.CanConvertTo(typeof(string)));
            Assert.False(_property.Converter.CanConvertTo(typeof(int)));
        }
    }
}
