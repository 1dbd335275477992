/*
 * Tests for the DF1 frame layer and the data link on top of it. DF1_Frame_Tests use one standalone
 * C_DF1_Frame to check the bytes a message is encoded into, a round trip through the parser, how
 * bad frames and stray bytes are counted, and that the parser always makes progress.
 * DF1_Link_Tests start the whole program with a serial port open on C_Line's port and feed bytes
 * straight into Process_Rx. They then read the channel text boxes, the sender's state and
 * counters, and what C_Line saw on the line. Message builds DF1 frames that carry MX packets, and
 * Send_Up puts one command on the line for the ACK, NAK and time-out tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using static Browser.Tests.C_Test_Ui;

namespace Browser.Tests
{
    // Job 7: the DF1 frame layer (C_DF1_Frame) and the data link (C_DF1_DL.Process_Rx)
    public class DF1_Frame_Tests
    {
        /// <summary>
        /// The constructor argument is null. xUnit makes a new class instance for each test, so
        /// parser state and the error counters start fresh in every test.
        /// </summary>
        private readonly C_DF1_Frame frame = new C_DF1_Frame(null);

        [Fact]
        public void A_message_doubles_DLE_and_ends_with_the_CRC16_ARC_of_data_and_ETX()
        {
            // 1078 is the worst case for the largest accepted message: 536 data bytes that are all
            // doubled give 1072, plus 2 each for DLE STX, DLE ETX and the CRC.
            byte[] output = new byte[1078];
            // The expected output is DLE STX, then 00, then the data byte 0x10 doubled, then 41,
            // DLE ETX, and the CRC sent low byte first. The CRC covers the undoubled data plus the
            // ETX byte.
            uint size = this.frame.DF1_Create_Message(output, new byte[] { 0x00, 0x10, 0x41 }, 3, 1078);
            // CRC-16/ARC (check value 0xBB3D for "123456789") of 00 10 41 03 is 0x9471, worked out apart
            Assert.Equal(new byte[] { 0x10, 0x02, 0x00, 0x10, 0x10, 0x41, 0x10, 0x03, 0x71, 0x94 }, output.Take((int)size).ToArray());
            // 537 zero bytes would need only 543 bytes of output, well inside 1078. The 0 result
            // therefore comes from a data length limit of 536, not from lack of room.
            Assert.Equal(0u, this.frame.DF1_Create_Message(output, new byte[537], 537, 1078));
        }

        [Fact]
        public void A_message_parses_back_to_the_same_data()
        {
            byte[] data = new byte[536];
            new Random(7).NextBytes(data);
            // Sets every ninth byte (60 of them, at 0, 9 … 531) to DLE, so that both doubling on
            // encode and undoubling on parse are exercised.
            for (int i = 0; i < data.Length; i += 9)
                data[i] = 0x10;
            byte[] output = new byte[1078];
            uint size = this.frame.DF1_Create_Message(output, data, 536, 1078);

            // Add_To_Frame_Parser returns how many input bytes it consumed. A complete frame is
            // consumed in one call.
            Assert.Equal(size, this.frame.Add_To_Frame_Parser(output, size));
            Assert.Equal(C_DF1_Frame.DF1_Types.DF1_TYPE_MESSAGE, this.frame.parser_result.Type);
            // Get_Frame copies the data into the caller's buffer and sets Size. The buffer must be
            // large enough for the data.
            S_MEM message = new S_MEM { data = new byte[4096] };
            this.frame.Get_Frame(ref message);
            Assert.Equal(data, message.data.Take((int)message.Size).ToArray());
        }

        [Fact]
        public void A_wrong_CRC_counts_as_a_frame_error_and_bytes_outside_frames_as_garbage()
        {
            byte[] output = new byte[1078];
            uint size = this.frame.DF1_Create_Message(output, new byte[] { 1, 2, 3 }, 3, 1078);
            // Flips the last byte, which is the high byte of the CRC, so the frame is well formed
            // but fails its check.
            output[size - 1] ^= 0xFF;
            // Two bytes outside any frame, 0x41 and 0x42, are put in front of the frame.
            byte[] input = new byte[] { 0x41, 0x42 }.Concat(output.Take((int)size)).ToArray();

            // The stray bytes and the whole frame are consumed in the same call, giving size + 2.
            // The stray bytes are counted in Garbage, and the frame only in Df1_frame_error.
            Assert.Equal(size + 2, this.frame.Add_To_Frame_Parser(input, (uint)input.Length));
            Assert.Equal(C_DF1_Frame.DF1_Types.DF1_TYPE_ERROR, this.frame.parser_result.Type);
            Assert.Equal(1u, this.frame.Df1_frame_error);
            Assert.Equal(2u, this.frame.Garbage);
        }

        [Fact]
        public void The_parser_uses_at_least_one_byte_of_any_input()
        {
            // A fixed seed keeps the 200 random inputs the same on every run.
            Random random = new Random(3);
            for (int n = 0; n < 200; n++)
            {
                // Random.Next's upper bound is exclusive, so each input is 1 to 19 bytes long.
                byte[] input = new byte[random.Next(1, 20)];
                random.NextBytes(input);
                // About one byte in three is replaced by one of the ASCII control codes DLE, STX,
                // ETX, ENQ, ACK or NAK, to reach the parser's escape states.
                for (int i = 0; i < input.Length; i++)
                    if (random.Next(3) == 0)
                        input[i] = new byte[] { 0x10, 0x02, 0x03, 0x05, 0x06, 0x15 }[random.Next(6)];
                uint rest = (uint)input.Length;
                // Each pass feeds only the unconsumed tail, and parser state carries over between
                // calls. Requiring 1 ≤ used ≤ rest proves the loop ends and never counts more
                // bytes than it was given.
                while (rest > 0)
                {
                    uint used = this.frame.Add_To_Frame_Parser(input.Skip(input.Length - (int)rest).ToArray(), rest);
                    Assert.InRange(used, 1u, rest);
                    rest -= used;
                }
            }
        }
    }

    public class DF1_Link_Tests : IDisposable
    {
        private readonly C_Line line = new C_Line();
        private readonly Main_form form;

        public DF1_Link_Tests()
        {
            // The line is listening before the program starts, so everything the program writes to
            // the port is captured.
            this.line.Listen();
            this.form = Start_Behind_Login(43211234);
            Run(() =>
            {
                // Process_Rx is fed by hand here, so the port is not polled
                this.form.timer_receive_serial_port.Enabled = false;
                // The arguments are the baud rate and 40 KiB read and write buffers. The same call
                // reopens the port in A_command_that_is_not_sent_leaves_the_sender_free.
                Assert.True(this.form.C_SerialPort_Mainform.Open_COM_Port(C_Line.Port, 921600, 40 * 1024, 40 * 1024));
            });
        }

        public void Dispose()
        {
            // The program is stopped before the line is disposed, so the port is closed while its
            // other end still exists.
            Stop_Program(this.form);
            this.line.Dispose();
        }

        // MX packets before the text's packet go into the same DF1 message
        private byte[] Message(uint channel, string text, params byte[] before)
        {
            byte[] payload = Encoding.GetEncoding(1250).GetBytes(text);
            List<byte> packet = new List<byte>(before) { 0x01, (byte)(payload.Length + 1), (byte)(channel << 3) };
            // Skip(before.Length) makes the check cover only this packet's three header bytes, not
            // any packets put in front of it. The check byte is the bitwise complement of
            // EvalCRC_08b.
            packet.Add((byte)~this.form.C_MX_packet_Mainform.EvalCRC_08b(packet.Skip(before.Length).ToArray(), 0, 3));
            packet.AddRange(payload);
            packet.Add(payload.Aggregate((byte)0, (x, b) => (byte)(x ^ b)));
            byte[] output = new byte[1078];
            uint size = this.form.C_DF1_Frame_Mainform.DF1_Create_Message(output, packet.ToArray(), (uint)packet.Count, 1078);
            return output.Take((int)size).ToArray();
        }

        private void Receive(byte[] bytes)
        {
            Run(() => this.form.C_DF1_DL_Mainform.Process_Rx(bytes, (uint)bytes.Length));
        }

        /// <summary>
        /// Counts every position, overlapping ones included, where part occurs in all the bytes the
        /// line has received so far.
        /// </summary>
        private int Count(byte[] part)
        {
            byte[] all = this.line.Received();
            int count = 0;
            for (int i = 0; i + part.Length <= all.Length; i++)
                if (all.Skip(i).Take(part.Length).SequenceEqual(part))
                    count++;
            return count;
        }

        private byte[] Send_Up()
        {
            // Send_Up sends a 10-byte command that starts with 0xC8. The frame this test expects
            // on the line carries only the two data bytes 00 C8.
            Assert.True(Run(() => this.form.C_DF1_DL_Mainform.Send_Command(new byte[] { 0xC8, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, 1u, 0)));
            byte[] output = new byte[1078];
            uint size = this.form.C_DF1_Frame_Mainform.DF1_Create_Message(output, new byte[] { 0, 0xC8 }, 2, 1078);
            byte[] sent = output.Take((int)size).ToArray();
            // Waits until the frame is seen exactly once, then returns it so callers can count
            // resends.
            Wait(() => this.Count(sent) == 1, "the command on the line");
            return sent;
        }

        [Fact]
        public void A_message_split_over_two_reads_reaches_the_packet_parser_and_is_acknowledged()
        {
            byte[] message = this.Message(2, "LOG: rozdělená zpráva\r\n");
            // The first 7 bytes are DLE STX, 01, the length, the doubled channel byte 10 10 and
            // the header check. They stop at or inside the packet header, so no text can show yet,
            // and the parser must keep its state until the second read.
            this.Receive(message.Take(7).ToArray());
            Assert.Equal("", Run(() => this.form.TextBox_CH2.Text));
            this.Receive(message.Skip(7).ToArray());

            Assert.Contains("LOG: rozdělená zpráva", Run(() => this.form.TextBox_CH2.Text));
            // DLE ACK (10 06) must appear exactly once, so the message is acknowledged once and
            // only after it is complete.
            Wait(() => this.Count(new byte[] { 0x10, 0x06 }) == 1, "DLE ACK on the line");
        }

        [Fact]
        public void Two_frames_in_one_read_are_both_handled()
        {
            // Both frames arrive in one Process_Rx call, so the data link must go on parsing after
            // the first frame ends.
            this.Receive(this.Message(3, "FAIL: jedna\r\n").Concat(this.Message(4, "DIAG: dva\r\n")).ToArray());

            Assert.Contains("FAIL: jedna", Run(() => this.form.TextBox_CH3.Text));
            Assert.Contains("DIAG: dva", Run(() => this.form.TextBox_CH4.Text));
        }

        [Fact]
        public void A_packet_header_with_length_0_is_dropped_and_the_next_packet_is_read()
        {
            // A header on channel 3 (3 << 3) with length 0 and a valid check byte. It is sent in
            // front of the real packet inside the same DF1 message.
            byte[] empty = { 0x01, 0x00, 3 << 3, 0 };
            empty[3] = (byte)~this.form.C_MX_packet_Mainform.EvalCRC_08b(empty, 0, 3);
            this.Receive(this.Message(2, "LOG: po prázdném paketu\r\n", empty));

            Assert.Contains("LOG: po prázdném paketu", Run(() => this.form.TextBox_CH2.Text));
        }

        [Fact]
        public void DLE_ACK_frees_the_waiting_sender()
        {
            this.Send_Up();
            // Right after the send the sender is in numeric state 1, not READY, until the reply
            // comes.
            Assert.Equal(1, Run(() => (int)this.form.C_DF1_DL_Mainform.sender.State));
            this.Receive(new byte[] { 0x10, 0x06 });
            Assert.Equal(C_DF1_DL.STATE.READY, Run(() => this.form.C_DF1_DL_Mainform.sender.State));
        }

        [Fact]
        public void DLE_NAK_sends_the_frame_again_and_the_fourth_NAK_recovers()
        {
            byte[] sent = this.Send_Up();
            // Each DLE NAK (10 15) brings one more copy of the frame: the counts reach 2, 3 and 4
            // after three NAKs. After the fourth NAK the frame is not sent again; the sender goes
            // back to READY and Ct_recovery becomes 1.
            for (int n = 2; n <= 4; n++)
            {
                this.Receive(new byte[] { 0x10, 0x15 });
                Wait(() => this.Count(sent) == n, "resend " + n);
            }
            this.Receive(new byte[] { 0x10, 0x15 });

            Assert.Equal(C_DF1_DL.STATE.READY, Run(() => this.form.C_DF1_DL_Mainform.sender.State));
            Assert.Equal(1u, Run(() => this.form.C_DF1_DL_Mainform.Ct_recovery));
            Assert.Equal(4, this.Count(sent));
        }

        [Fact]
        public void A_command_that_is_not_sent_leaves_the_sender_free()
        {
            // an unknown key, then a key while the port is closed
            Assert.False(Run(() => this.form.C_DF1_DL_Mainform.Send_Command(new byte[] { (byte)'x' }, 1u, 0)));
            Run(() => this.form.C_SerialPort_Mainform.Close_COM_Port());
            Assert.False(Run(() => this.form.C_DF1_DL_Mainform.Send_Command(new byte[] { 0xC8 }, 1u, 0)));
            Assert.True(Run(() => this.form.C_SerialPort_Mainform.Open_COM_Port(C_Line.Port, 921600, 40 * 1024, 40 * 1024)));

            // Send_Up succeeds only if neither failed call left the sender busy.
            this.Send_Up();
        }

        [Fact]
        public void Without_an_ACK_the_time_out_frees_the_sender()
        {
            this.Send_Up();
            // the time-out runs on the UI thread, after the work in hand there
            Assert.Equal(1, Run(() => { System.Threading.Thread.Sleep(800); return (int)this.form.C_DF1_DL_Mainform.sender.State; }));
            Wait(() => this.form.C_DF1_DL_Mainform.sender.State == C_DF1_DL.STATE.READY, "the ACK time-out", 2000);
            Assert.Equal(1u, Run(() => this.form.C_DF1_DL_Mainform.Ct_recovery));
        }

        [Fact]
        public void DLE_ENQ_is_answered_with_the_last_control_symbol()
        {
            this.Receive(this.Message(4, "DIAG\r\n"));
            Wait(() => this.Count(new byte[] { 0x10, 0x06 }) == 1, "DLE ACK");
            // DLE ENQ (10 05) makes the link repeat the last control symbol it sent, here DLE ACK,
            // so the count goes up to 2.
            this.Receive(new byte[] { 0x10, 0x05 });
            Wait(() => this.Count(new byte[] { 0x10, 0x06 }) == 2, "DLE ACK again");
        }
    }
}
