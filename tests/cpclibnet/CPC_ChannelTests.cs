/*
 * Exercises CPC_Channel on device channels named CHAN00, CHAN01 and so on, using two channels on
 * one bus to send, receive, overfill queues and raise bus errors. Open opens a channel and
 * switches on continuous reports of the requested kinds. Next polls the channel and returns the
 * first message Handle yields, and by then the handlers registered by a test have already seen
 * that message. The "Devices" collection keeps these tests from running in parallel with other
 * hardware tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using cpclibnet;
using cpclibnet.messages;
using Xunit;

namespace Tests.cpclibnet
{
    [Collection("Devices")]
    public class CPC_ChannelTests
    {
        /// <summary>
        /// The rate byte and timing byte passed to OpenChannel and SetBaudrate. Two channels
        /// exchange frames only when both use the same pair, as the end of
        /// SendsAndReceivesEveryFrameKind checks.
        /// </summary>
        private const byte Rate250 = 0x01, Rate500 = 0x00, Btr1 = 0x1c;

        private static CPC_Channel Open(string name, params ushort[] reports)
        {
            CPC_Channel channel = new CPC_Channel(name);
            // Any non-negative result counts as success; failures come back as the error codes
            // checked in OpenAndCloseErrors.
            Assert.True(channel.OpenChannel(Rate250, Btr1) >= 0);
            foreach (ushort report in reports)
            {
                // A report kind is switched on by OR-ing CONTR_CONT_ON into it; the same kind with
                // CONTR_CONT_OFF switches it off again.
                Assert.Equal(0, channel.Control(report | CPC_Channel.CONTR_CONT_ON));
            }
            return channel;
        }

        private static CPC_Message Next(CPC_Channel channel)
        {
            // Makes up to 50 waits of 100 ms, so it gives up with null after about five seconds.
            // Handle can return null, so each result is checked.
            for (int i = 0; i < 50; i++)
            {
                channel.WaitForEvent(100, CPC_Channel.EVENT_READ);
                CPC_Message message = channel.Handle();
                if (message != null)
                {
                    return message;
                }
            }
            return null;
        }

        [Fact]
        public void SendsAndReceivesEveryFrameKind()
        {
            using (CPC_Channel a = Open("CHAN00"))
            using (CPC_Channel b = Open("CHAN01", CPC_Channel.CONTR_CAN_Message))
            {
                List<CPC_Message> typed = new List<CPC_Message>(), all = new List<CPC_Message>();
                b.CANMessageReceived += (channel, message) => typed.Add(message);
                b.MessageReceived += (channel, message) => all.Add(message);
                // The constructor arguments are id, DLC, data, RTR flag and extended flag. The
                // four frames are a standard and an extended data frame, then a standard and an
                // extended remote frame with no data.
                CPC_CANMessage[] sent =
                {
                    new CPC_CANMessage(0x123, 3, new byte[] { 1, 2, 3 }, false, false),
                    new CPC_CANMessage(0x18DAF110, 8, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, false, true),
                    new CPC_CANMessage(0x7FF, 2, null, true, false),
                    new CPC_CANMessage(0x1ABCDEF, 4, null, true, true),
                };
                long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                foreach (CPC_CANMessage message in sent)
                {
                    Assert.Equal(0, a.SendMessage(message));
                    CPC_CANMessage got = Assert.IsType<CPC_CANMessage>(Next(b));
                    Assert.Equal((message.Id, message.Length, message.IsRtr, message.IsExt), (got.Id, got.Length, got.IsRtr, got.IsExt));
                    // Only the first Length bytes of the received Data are compared, none for
                    // remote frames, and null sent data counts as empty.
                    Assert.Equal(message.Data ?? new byte[0], got.Data[..(message.IsRtr ? 0 : message.Length)]);
                    // Timestamps are Unix seconds and may lie up to five seconds either side of
                    // the time taken before sending.
                    Assert.InRange(got.Timestamp, now - 5, now + 5);
                    Assert.Same(got, typed[^1]);
                    Assert.Same(got, all[^1]);
                }
                Assert.Equal(sent.Length, all.Count);

                // At another timing, or with delivery switched off, b takes nothing.
                Assert.Equal(0, b.SetBaudrate(Rate500, Btr1));
                a.SendMessage(sent[0]);
                Assert.Null(b.Handle());
                b.SetBaudrate(Rate250, Btr1);
                Assert.Equal(0, b.Control(CPC_Channel.CONTR_CAN_Message | CPC_Channel.CONTR_CONT_OFF));
                a.SendMessage(sent[0]);
                Assert.Null(b.Handle());
            }
        }

        [Fact]
        public void OpenAndCloseErrors()
        {
            Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_NO_MATCHING_CHANNEL, new CPC_Channel("CHAN09").OpenChannel(Rate250, Btr1));
            Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_NO_INTERFACE_PRESENT, new CPC_Channel("CHAN02").OpenChannel(Rate250, Btr1));
            // A refused timing leaves the channel closed, so it opens again below.
            Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_WRONG_PARAMETERS, new CPC_Channel("CHAN00").OpenChannel(Rate250, 0x00));
            using (CPC_Channel a = Open("CHAN00"))
            {
                CPC_Channel again = new CPC_Channel("CHAN00");
                Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_CHANNEL_ALREADY_OPEN, again.OpenChannel(Rate250, Btr1));
                // A second object for an already open channel gets CHANNEL_ALREADY_OPEN and cannot
                // close it. The first close of a succeeds, and a repeat reports
                // CHANNEL_NOT_ACTIVE.
                Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_CHANNEL_NOT_ACTIVE, again.CloseChannel());
                Assert.Equal(0, a.CloseChannel());
                Assert.Equal(cpclibnet_cxx_swig.CPC_ERR_CHANNEL_NOT_ACTIVE, a.CloseChannel());
            }
        }

        [Fact]
        public void UntakenFramesRaiseBusErrorsAndStateChanges()
        {
            using (CPC_Channel a = Open("CHAN00", CPC_Channel.CONTR_CAN_State, CPC_Channel.CONTR_BusError))
            {
                List<CPC_CANError> errors = new List<CPC_CANError>();
                List<CPC_CANState> states = new List<CPC_CANState>();
                a.BusErrorDetected += (channel, error) => errors.Add(error);
                a.CANStateChanged += (channel, state) => states.Add(state);
                // With no other channel open to take them, each of the 32 frames ends in an
                // outgoing bus error.
                for (int i = 0; i < 32; i++)
                {
                    Assert.Equal(0, a.SendMessage(new CPC_CANMessage(0x100, 1, new byte[] { 7 }, false, false)));
                }
                // Reads until three state changes have arrived or Next times out.
                while (states.Count < 3 && Next(a) != null)
                {
                }
                Assert.Equal(32, errors.Count);
                Assert.All(errors, e => Assert.Equal((CPC_CANError.direction.DIR_OUT, CPC_CANError.error_type.OTHER_ERROR), (e.Direction, e.ErrorType)));
                // The transmit error counter rises by 8 per frame: 8 after the first, 96 after the
                // twelfth, and 32 × 8 = 256, capped at 255, after the last.
                Assert.Equal(new byte[] { 8, 96, 255 }, new[] { errors[0].TxErrorCounter, errors[11].TxErrorCounter, errors[31].TxErrorCounter });
                // The state when reports were switched on, then the warning limit, then bus off.
                Assert.Equal(new[] { false, true, true }, states.ConvertAll(s => s.IsWarningLimitReached()));
                Assert.Equal(new[] { false, false, true }, states.ConvertAll(s => s.IsBusOff()));
            }
        }

        [Fact]
        public void FullQueueReportsOverrun()
        {
            using (CPC_Channel a = Open("CHAN00"))
            using (CPC_Channel b = Open("CHAN01", CPC_Channel.CONTR_CAN_Message))
            {
                List<CPC_Overrun> overruns = new List<CPC_Overrun>();
                b.OverrunOccured += (channel, overrun) => overruns.Add(overrun);
                // All 200 empty frames, with ids 0 to 199, are sent before b reads anything, so
                // its queue overflows.
                for (int i = 0; i < 200; i++)
                {
                    a.SendMessage(new CPC_CANMessage((uint)i, 0, new byte[0], false, false));
                }
                int frames = 0;
                while (overruns.Count == 0 && Next(b) is CPC_CANMessage)
                {
                    frames++;
                }
                CPC_Overrun lost = Assert.Single(overruns);
                Assert.True(lost.IsCANEvent);
                // The loop counts the CAN frames taken before the overrun report, and every frame
                // not among them must be counted as lost in that report.
                Assert.Equal(200 - frames, lost.Count);
            }
        }

        [Fact]
        public void UnpluggedChannelReportsDisconnect()
        {
            string table = Path.Combine(AppContext.BaseDirectory, "devices.txt");
            // The device table is read before the channel opens, so the finally block can put it
            // back even when the test fails.
            string saved = File.ReadAllText(table);
            using (CPC_Channel b = Open("CHAN01"))
            {
                int disconnects = 0;
                b.DeviceDisconnected += (channel, message) => disconnects++;
                try
                {
                    // Commenting out the CHAN01 line with '#' makes the open channel count as
                    // unplugged. That must produce one disconnect message and one
                    // DeviceDisconnected event.
                    File.WriteAllText(table, saved.Replace("EMS CHAN01", "# EMS CHAN01"));
                    Assert.Equal(CPC_Message.message_type.CPC_MSG_T_DISCONNECTED, Next(b).Type);
                    Assert.Equal(1, disconnects);
                }
                finally
                {
                    File.WriteAllText(table, saved);
                }
            }
        }
    }
}
