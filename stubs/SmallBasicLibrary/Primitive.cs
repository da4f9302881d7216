// Replacement of the Small Basic library for this program: the value type of every variable.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// A text, a number or an array. An unset value is empty. Texts that read as numbers take part
    /// in arithmetic and comparisons as numbers. An array keeps its entries by the text of the index.
    /// </summary>
    public struct Primitive
    {
        private static readonly string[] smallKeys = new string[4096];

        private string text;
        private double number;
        private bool isNumber;
        private Dictionary<string, Primitive> array;

        public Primitive(string value)
        {
            text = value ?? "";
            array = null;
            isNumber = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        public Primitive(double value)
        {
            text = null;
            array = null;
            number = value;
            isNumber = true;
        }

        public static implicit operator Primitive(string value) => new Primitive(value);
        public static implicit operator Primitive(int value) => new Primitive(value);
        public static implicit operator Primitive(long value) => new Primitive(value);
        public static implicit operator Primitive(double value) => new Primitive(value);
        public static implicit operator Primitive(bool value) => new Primitive(value ? "True" : "False");
        public static implicit operator bool(Primitive value) => ConvertToBoolean(value);

        public Primitive this[Primitive index]
        {
            get => GetArrayValue(this, index);
            set
            {
                if (array == null)
                {
                    array = new Dictionary<string, Primitive>();
                    text = null;
                    isNumber = false;
                }
                // Entries live in a dictionary that every copy made after it exists shares, so
                // assigning into a copy changes the original too; in Small Basic an array is a
                // value, and setting an entry in a copy leaves the original alone.
                array[Key(index)] = value;
            }
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            Primitive value;
            if (array.array != null && array.array.TryGetValue(Key(index), out value))
            {
                return value;
            }
            return default(Primitive);
        }

        /// <summary>Sets the entry in place and returns the array, so callers can assign it back.</summary>
        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            array[index] = value;
            return array;
        }

        public static bool ConvertToBoolean(Primitive value) =>
            value.text != null && string.Equals(value.text, "True", System.StringComparison.OrdinalIgnoreCase);

        public static Primitive op_And(Primitive left, Primitive right) => ConvertToBoolean(left) && ConvertToBoolean(right);

        public static Primitive op_Or(Primitive left, Primitive right) => ConvertToBoolean(left) || ConvertToBoolean(right);

        public static bool operator ==(Primitive left, Primitive right) =>
            left.isNumber && right.isNumber ? left.number == right.number : left.ToString() == right.ToString();

        public static bool operator !=(Primitive left, Primitive right) => !(left == right);
        public static bool operator <(Primitive left, Primitive right) => left.Number < right.Number;
        public static bool operator >(Primitive left, Primitive right) => left.Number > right.Number;
        public static bool operator <=(Primitive left, Primitive right) => left.Number <= right.Number;
        public static bool operator >=(Primitive left, Primitive right) => left.Number >= right.Number;

        public static Primitive operator +(Primitive left, Primitive right) =>
            left.isNumber && right.isNumber ? new Primitive(left.number + right.number) : new Primitive(left.ToString() + right.ToString());

        public static Primitive operator -(Primitive left, Primitive right) => left.Number - right.Number;
        public static Primitive operator *(Primitive left, Primitive right) => left.Number * right.Number;
        public static Primitive operator /(Primitive left, Primitive right) => left.Number / right.Number;
        public static Primitive operator -(Primitive value) => -value.Number;

        /// <summary>The value as a number; text that is no number reads as 0.</summary>
        internal double Number => isNumber ? number : 0;

        public override string ToString()
        {
            if (text != null)
            {
                return text;
            }
            return isNumber ? number.ToString(CultureInfo.InvariantCulture) : "";
        }

        public override bool Equals(object obj) => obj is Primitive other && this == other;

        public override int GetHashCode() => ToString().GetHashCode();

        private static string Key(Primitive index)
        {
            if (index.text == null && index.isNumber && index.number >= 0 && index.number < smallKeys.Length && index.number == (int)index.number)
            {
                int whole = (int)index.number;
                return smallKeys[whole] ?? (smallKeys[whole] = whole.ToString(CultureInfo.InvariantCulture));
            }
            return index.ToString();
        }
    }
}
