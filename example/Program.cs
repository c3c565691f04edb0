using System;
using System.ComponentModel;
using ClassLibrary1;

namespace Example
{
    // Does a property window's part: parses the first argument as the Size, then shows it.
    public static class Program
    {
        public static void Main(string[] args)
        {
            SizedComponent component = new SizedComponent();
            PropertyDescriptor property = TypeDescriptor.GetProperties(component)["Size"];
            string text = args.Length > 0 ? args[0] : "";

            property.SetValue(component, property.Converter.ConvertFrom(text));
            Console.WriteLine("Size: " + property.Converter.ConvertToString(property.GetValue(component)));

            // The members that Content serialization saves.
            foreach (PropertyDescriptor member in property.GetChildProperties())
                Console.WriteLine(member.Name + ": " + member.GetValue(property.GetValue(component)));
        }
    }
}
