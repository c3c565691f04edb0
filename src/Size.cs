namespace ClassLibrary1
{
    // A length and a width. A class, so that a designer sets the members of the
    // instance that SizedComponent.Size returns.
    public class Size
    {
        private int _length;
        private int _width;

        public Size()
        {
            _length = 0;
            _width = 0;
        }

        // Length comes first, as SizeConverter writes and parses it.
        public Size(int length, int width)
        {
            _length = length;
            _width = width;
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }
    }
}
