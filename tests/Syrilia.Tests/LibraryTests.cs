/*
 * Checks two library helpers: that a PropertyArray raises ArrayChanged with the index and value
 * written, and that Utils.TwosComplement and UndoTwosComplement turn each other's results back.
 */
using Xunit;

namespace Syrilia.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SettingAPropertyArrayElementRaisesArrayChangedWithItsIndexAndValue()
        {
            var array = new PropertyArray<InversionState>(new InversionState[5]);
            ArrayChangedEventArgs<InversionState> raised = null;
            array.ArrayChanged += (sender, args) => raised = args;
            array[3] = InversionState.HorizontalFlip;
            Assert.Equal(3, raised.index);
            Assert.Equal(InversionState.HorizontalFlip, raised.value);
            Assert.Equal(InversionState.HorizontalFlip, array[3]);
        }

        /// <summary>
        /// Each row pairs a signed byte with its unsigned form: -1 maps to 255 and -128 to 128,
        /// while 0 and 127 stay the same.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(127, 127)]
        [InlineData(-1, 255)]
        [InlineData(-128, 128)]
        public void TwosComplementGoesBothWays(sbyte value, byte complement)
        {
            Assert.Equal(complement, Utils.TwosComplement(value));
            Assert.Equal(value, Utils.UndoTwosComplement(complement));
        }
    }
}
