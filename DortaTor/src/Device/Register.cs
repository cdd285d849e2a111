namespace DortaTor.Device
{
    /// <summary>
    /// One register of a device: its address, its width in bits and the value last written to or
    /// read from it.
    /// </summary>
    public class Register
    {
        private int _address;
        private int _length;
        private BitVector _value;

        /// <summary>
        /// Initializes a register whose value starts as all zeros.
        /// </summary>
        public Register(int address, int length)
        {
            _address = address;
            _length = length;
            _value = new BitVector(length);
        }

        public int Address { get { return _address; } }

        public int Length { get { return _length; } }

        public BitVector Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
