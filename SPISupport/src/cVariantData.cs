using System;
using System.Globalization;

namespace SPISupport
{
    /// <summary>
    /// A value of one of several types, each kept in a field of its own; Type says which one holds
    /// the value. "Hex" and "Bin" values are kept in ULong, with Format saying how they are
    /// written.
    /// </summary>
    public class cVariantData : ICloneable
    {
        private string dType = "";
        private string dFormat = "";
        private ulong dULong;
        private int dInt;
        private double dDouble;
        private string dString = "";
        private bool dBool;

        public string Type
        {
            get { return dType; }
            set { dType = value; }
        }

        public string Format
        {
            get { return dFormat; }
            set { dFormat = value; }
        }

        public ulong ULong
        {
            get { return dULong; }
            set { dULong = value; }
        }

        public int Int
        {
            get { return dInt; }
            set { dInt = value; }
        }

        public double Double
        {
            get { return dDouble; }
            set { dDouble = value; }
        }

        public string String
        {
            get { return dString; }
            set { dString = value; }
        }

        public bool Bool
        {
            get { return dBool; }
            set { dBool = value; }
        }

        /// <summary>
        /// The value of the field that Type names, as text that Assign(Type, Value) reads back.
        /// </summary>
        public string Value
        {
            get
            {
                switch (dType)
                {
                    case "ULong": return dULong.ToString(CultureInfo.InvariantCulture);
                    case "Int": return dInt.ToString(CultureInfo.InvariantCulture);
                    case "Double": return dDouble.ToString("R", CultureInfo.InvariantCulture);
                    case "Bool": return dBool.ToString();
                    default: return dString;
                }
            }
        }

        /// <summary>
        /// Copies every field of src.
        /// </summary>
        public void Assign(cVariantData src)
        {
            dType = src.dType;
            dFormat = src.dFormat;
            dULong = src.dULong;
            dInt = src.dInt;
            dDouble = src.dDouble;
            dString = src.dString;
            dBool = src.dBool;
        }

        /// <summary>
        /// Sets Type and parses value into its field: "Hex" and "Bin" give a ULong in that format,
        /// "ULong" and "Int" are decimal, "Double" uses a point, "Bool" is True or False. Any
        /// other type keeps the text in String.
        /// </summary>
        public void Assign(string type, string value)
        {
            switch (type)
            {
                case "Hex":
                    dType = "ULong";
                    dFormat = "Hex";
                    dULong = ulong.Parse(value, NumberStyles.HexNumber);
                    break;
                case "Bin":
                    dType = "ULong";
                    dFormat = "Bin";
                    dULong = Convert.ToUInt64(value, 2);
                    break;
                case "ULong":
                    dType = type;
                    dULong = ulong.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "Int":
                    dType = type;
                    dInt = int.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "Double":
                    dType = type;
                    dDouble = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "Bool":
                    dType = type;
                    dBool = Convert.ToBoolean(value);
                    break;
                default:
                    dType = type;
                    dString = value;
                    break;
            }
        }

        public object Clone()
        {
            cVariantData data = new cVariantData();
            data.Assign(this);
            return data;
        }
    }
}
