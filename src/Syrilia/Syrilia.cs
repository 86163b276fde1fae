using System;
using Crestron.SimplSharp;

/*Changelog*/
/* 1.0.0.0 - Initial Revision */

namespace Syrilia
{
	#region Event Structures
		/// <summary>
		/// Debug event args class. This class will contain any arguments we need to send to an EventHandler
		/// for the class to parse. Typically used for string feedback.
		/// </summary>
		public class DebugEventArgs : EventArgs
		{
			#region Variable Declaration

			/// <summary>
			/// The string that will hold our return feedback
			/// </summary>
			public string DebugString;

			#endregion

			#region Constructor Declaration

			/// <summary>
			/// The default constructor that assigns the DebugString value the passed value. 
			/// This eventually gets returned to whatever method process.
			/// </summary>
			/// <param name="debugString">The string that metadata will be return in</param>
			public DebugEventArgs(string debugString)
			{
				DebugString = debugString;
			}
			#endregion
		}

		/// <summary>
		/// Property changed event args class. This class will contain any arguments we
		/// need to send to an EventHandler for the class to parse. Typically used for 
		/// numeric and basic data type feedback.
		/// </summary>
		public class PropertyChangedEventArgs : EventArgs
		{
			#region Variable Declaration

			/// <summary>
			/// The property name that gives support to what property triggered the event
			/// </summary>
			public string PropertyName;
			/// <summary>
			/// The value of the property that was triggered
			/// </summary>
			public object PropertyValue;

			#endregion

			#region Constructor Declaration

			/// <summary>
			/// Constructs a new property changed event based upon passed attributes
			/// </summary>
			/// <param name="name">The property name</param>
			/// <param name="value">The property value</param>
			public PropertyChangedEventArgs(string name, object value)
			{
				PropertyName = name;
				PropertyValue = value;
			}

			#endregion

		}

		/// <summary>
		/// Maps between a signed byte and its unsigned two's-complement byte.
		/// </summary>
		public static class Utils
		{
			/// <summary>
			/// Converts passed sbyte to its byte twos complement equivalent
			/// </summary>
			/// <param name="value">sbyte to convert</param>
			/// <returns>twos complement equivalent byte</returns>
			public static byte TwosComplement(sbyte value)
			{
				// Example: -1 gives 256 - 1 = 255, while 0..127 pass through unchanged.
				return (byte)(value < 0 ? (256 + value) : value);
			}

			/// <summary>
			/// Converts passed signed byte to its signed sbyte numeric equivalent
			/// </summary>
			/// <param name="value">byte to convert</param>
			/// <returns>signed byte numeric equivalent</returns>
			public static sbyte UndoTwosComplement(byte value)
			{
				// Inverse of TwosComplement: 0..127 stay as they are and 128..255 map to -128..-1,
				// so 255 gives -1 and 200 gives -56.
				return (sbyte)(value >= 0 && value < 128 ? value : (value - 256));
			}
		}

		/// <summary>
		/// Defines a base class for an encapsulated property based array structure class.
		/// </summary>
		public class PropertyArray<T>
		{

			#region Variable Declarations

			/// <summary>
			/// The base c-sharp numeric array to save our values for
			/// </summary>
			private T[] BaseArray;

			#endregion

			#region Event Declaration

			/// <summary>
			/// Method array changed event args
			/// </summary> 
			public event EventHandler<ArrayChangedEventArgs<T>> ArrayChanged;

			#endregion

			#region Property Declaration

			/// <summary>
			/// Gets the length of the base array. This property is exposed such that
			/// we can add additional properties / bounds checks to it in the future.
			/// </summary>
			public int Length
			{
				get { return BaseArray.Length; }
			}

			/// <summary>
			/// Indexer to get and set values from the base array. This indexer exposes
			/// the event that will report any changes to our int array after the values
			/// have been changed.
			/// </summary>
			/// <param name="index">The index of the element to access</param>
			/// <returns></returns>
			public T this[int index]
			{
				get { return BaseArray[index]; }
				// An index outside the wrapped array throws IndexOutOfRangeException before the
				// store, so no event is raised.
				set
				{
					// The store comes first, so handlers read the new value; the event fires on
					// every set, even when the value is unchanged.
					BaseArray[index] = value;
					// Copied to a local so an unsubscribe between the null check and the call
					// cannot leave it null.
					var handler = ArrayChanged;
					if (handler != null)
						handler(this, new ArrayChangedEventArgs<T>(index, value));
				}
			}

			#endregion

			/// <summary>
			/// Constructs the encapsulated array based on the passed c-sharp numeric array
			/// </summary>
			/// <param name="array">Defines the passed c-sharp array</param>
			public PropertyArray(T[] array)
			{
				// The passed array is kept by reference: writes made to it directly change the
				// contents but raise no ArrayChanged.
				BaseArray = array;
			}
		}

		/// <summary>
		/// Class definition for encapsulated array event arguments. The encapsulated array events
		/// parses a value, based upon Integers / Strings to report index on update values
		/// </summary>
		public class ArrayChangedEventArgs<T> : EventArgs
		{
			/// <summary>
			/// The index that triggered the change in the base array
			/// </summary>
			public int index;
			/// <summary>
			/// The value we need to updated the base array with
			/// </summary>
			public T value;

			/// <summary>
			/// Constructs a new array changed event based on the passed value and index
			/// </summary>
			/// <param name="changedIndex">The index number that was triggered</param>
			/// <param name="newValue">The value to update the array with</param>
			public ArrayChangedEventArgs(int changedIndex, T newValue)
			{
				index = changedIndex;
				value = newValue;
			}
		}

		#endregion

	#region Enumerations

	/// <summary>
	/// Defines options for the available connection types.
	/// </summary>
	public enum ConnectionType : byte
	{
		/// <summary>
		/// Picks the framing and transport Send uses.
		/// </summary>
		RS232, IP
	}

	/// <summary>
	/// Defines the available image flip states
	/// </summary>
	public enum InversionState : byte
	{
		/// <summary>
		/// Several names share each value 0..2, so ToString on a value may give any of its names;
		/// send it as a number, as the driver does by casting to byte.
		/// </summary>
		NoFlip = 0x00, VerticalFlip = 0x01, HorizontalFlip = 0x02,
		Normal = NoFlip, Inverted = VerticalFlip, MirrorImage = HorizontalFlip,
		Standard = 0x00, VC1 = 0x01, VC2 = 0x02,
		Off = 0x00, Ninety = 0x01, OneEighty = 0x02
	}

	/// <summary>
	/// Send and ParseView use the names of these members, not their numbers, so renaming a member
	/// changes the command sent and what a VIEW report matches.
	/// </summary>
	public enum Layout : ushort
	{
		S1 = 1,
		S2 = 2,
		TB1 = 11,
		TB2 = 12,
		BS1 = 21,
		BS2 = 22,
		PPTR1 = 31,
		PPTR2 = 32,
		PPTL1 = 41,
		PPTL2 = 42,
		PPBR1 = 51,
		PPBR2 = 52,
		PPBL1 = 61,
		PPBL2 = 62,
		SS1 = 71,
		SS2 = 72,
		FullA = 101,
		FullA_BfullB = 102,
		LBottomA = 103,
		LBottomA_BfullB = 104,
		CHighA = 105,
		CHighA_SBelowB = 106,
		CLowB = 107,
		CLowB_SCornerA = 108,
		CenterInCenterA = 109,
		CenterInCenterA_BfullB = 110,
		LHighB = 111,
		LHighB_SCornerA = 112,
		LowB = 113,
		LowB_SCornerA = 114,
		HighA = 115,
		HighA_BfullB = 116,
		TwoWay_PictureByPicture = 201,
		TwoWay_PictureByPicture_Dup = 202,
		TwoWayCollaboration = 203,
		TwoWayCollaboration_Dup = 204,
		TwoWay_Equal = 205,
		TwoWay_Equal_Dup = 206,
		ThreeWay_PictureByPicture = 207,
		ThreeWay_PictureByPicture_Dup = 208,
		ThreeWay_Equal = 209,
		ThreeWay_Equal_Dup = 210,
		FourWay_Equal = 211,
		FourWay_Equal_Dup = 212,
		FiveWay_Equal = 213,
		FiveWay_Equal_Dup = 214,
		SixWay_Equal = 215,
		SixWay_Equal_Dup = 216
	}

	#endregion
}
