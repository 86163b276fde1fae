// Stand-in for the Crestron processor's SIMPL+ function library (Crestron.Logos.SplusLibrary), which can't be had here.
// String positions are 1-based, as in SIMPL+; times are in hundredths of a second.
using System;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>The 1-based position of match in source, 0 if it is not there.</summary>
        public static int Find(CrestronString match, CrestronString source)
        {
            return source.ToString().IndexOf(match.ToString(), StringComparison.Ordinal) + 1;
        }

        public static CrestronString Left(CrestronString source, int count)
        {
            var text = source.ToString();
            return text.Substring(0, Math.Max(0, Math.Min(count, text.Length)));
        }

        public static CrestronString Right(CrestronString source, int count)
        {
            var text = source.ToString();
            count = Math.Max(0, Math.Min(count, text.Length));
            return text.Substring(text.Length - count);
        }

        public static CrestronString Mid(CrestronString source, int start, int count)
        {
            var text = source.ToString();
            if (start < 1 || start > text.Length)
                return "";
            return text.Substring(start - 1, Math.Max(0, Math.Min(count, text.Length - start + 1)));
        }

        public static int Length(CrestronString source)
        {
            return source.ToString().Length;
        }

        public static int Length(StringInput source)
        {
            return source.ToString().Length;
        }

        /// <summary>Blocks until delimiter is in the buffer, then removes and returns the text through it.</summary>
        public static CrestronString Gather(CrestronString delimiter, StringInput buffer)
        {
            return buffer.Gather(delimiter.ToString());
        }

        /// <summary>The first number in source, 0 if there is none.</summary>
        public static ushort Atoi(CrestronString source)
        {
            var text = source.ToString();
            int value = 0, i = 0;
            while (i < text.Length && !char.IsDigit(text[i]))
                i++;
            for (; i < text.Length && char.IsDigit(text[i]); i++)
                value = value * 10 + (text[i] - '0');
            return (ushort)value;
        }

        public static string ItoA(int value)
        {
            return value.ToString();
        }

        public static int ToSignedLongInteger(int value)
        {
            return value;
        }

        /// <summary>Drives output high, then low again after time hundredths of a second.</summary>
        public static void Pulse(int time, DigitalOutput output)
        {
            output.Value = 1;
            Task.Delay(time * 10).ContinueWith(task => output.Value = 0);
        }
    }
}
