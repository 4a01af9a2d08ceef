/*
 * Checks, without hardware, how the message classes decode the bytes they are built from and how
 * they format themselves as text.
 */
using System.Linq;
using cpclibnet.messages;
using Xunit;

namespace Tests.cpclibnet
{
    public class MessageTests
    {
        [Fact]
        public void DecodesErrorsStatesOverrunsAndText()
        {
            // Bit 0x20 of the error code gives the direction: 0x20 is incoming, and 0x85, with
            // that bit clear, is outgoing.
            Assert.Equal(CPC_CANError.direction.DIR_IN, new CPC_CANError(0x20, 0, 0).Direction);
            Assert.Equal(CPC_CANError.direction.DIR_OUT, new CPC_CANError(0x85, 0, 0).Direction);
            // The four codes differ only in their two top bits, which map in order to bit, form,
            // stuff and other errors.
            Assert.Equal(new[] { CPC_CANError.error_type.BIT_ERROR, CPC_CANError.error_type.FORM_ERROR, CPC_CANError.error_type.STUFF_ERROR, CPC_CANError.error_type.OTHER_ERROR },
                new byte[] { 0x05, 0x45, 0x85, 0xC5 }.Select(ecc => new CPC_CANError(ecc, 0, 0).ErrorType));

            // State bit 128 means bus off and bit 64 means the warning limit is reached; 192 has
            // both and 0 has neither.
            Assert.Equal(new[] { (true, false), (false, true), (true, true), (false, false) },
                new byte[] { 128, 64, 192, 0 }.Select(s => (new CPC_CANState(s).IsBusOff(), new CPC_CANState(s).IsWarningLimitReached())));

            CPC_Overrun overrun = new CPC_Overrun((byte)(cpclibnet_cxx_swig.CPC_OVR_EVENT_CAN | cpclibnet_cxx_swig.CPC_OVR_EVENT_BUSERROR), 3);
            Assert.Equal((true, false, true, false), (overrun.IsCANEvent, overrun.IsCANStateEvent, overrun.IsBusErrorEvent, overrun.IsHardwareOverrun));
            Assert.True(new CPC_Overrun((byte)cpclibnet_cxx_swig.CPC_OVR_EVENT_CANSTATE, (byte)cpclibnet_cxx_swig.CPC_OVR_HW).IsHardwareOverrun);

            // The text is the timestamp, the type in parentheses, an XCAN or RTR marker, the
            // decimal id, the DLC and the data bytes in decimal.
            Assert.Equal("12(CPC_MSG_T_CAN) XCAN Id 291 DLC 2 Data 1 2", new CPC_CANMessage(291, 2, new byte[] { 1, 2 }, false, true) { Timestamp = 12 }.ToString());
            Assert.Equal("3(CPC_MSG_T_CAN) RTR Id 5 DLC 0 Data", new CPC_CANMessage(5, 0, new byte[0], true, false) { Timestamp = 3 }.ToString());
            Assert.Equal("0(CPC_MSG_T_DISCONNECTED)", new CPC_Message(CPC_Message.message_type.CPC_MSG_T_DISCONNECTED).ToString());
        }
    }
}
