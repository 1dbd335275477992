/*
 * Decodes a byte stream into framed packets with a three-state parser whose position is kept in
 * data, so a frame may arrive split across several Packet_Parser calls. State 0 waits for a 0x01
 * head byte. State 1 gathers header bytes, checks them against a table-driven CRC, and reads
 * length, channel and a per-channel sequence counter. State 2 gathers the payload and checks its
 * trailing XOR byte. A good frame is shown on the main form's terminal, and Start then resets the
 * parser for the next frame.
 */
using System;

namespace Browser
{
    public class C_MX_packet
    {

        /// <summary>
        /// Parser state shared by all calls: State is the step, Ch the channel, and Count is first
        /// the header byte counter and then the expected payload length.
        /// </summary>
        public S_I2C_CHANEL data;
        private Main_form main_form;
        private byte current_byte;

        public byte Current_byte
        {
            get { return current_byte; }
            set { current_byte = value; }
        }

        //EviceSync data
        private bool start;
        /// <summary>
        /// Header bytes as received; hdr[0] is set to 0x01 whenever a head is found.
        /// </summary>
        private byte[] hdr = new byte[5];
        private ushort datagram_size;
        /// <summary>
        /// Next expected sequence number for each channel, indexed by Ch; the values cycle 0 to 3.
        /// </summary>
        private uint[] sq = new uint[8];

        /// <summary>
        /// Payload buffer filled in state 2; Start clears the whole buffer on every reset.
        /// </summary>
        public Byte[] datagram = new byte[40961];

        //parser parameters
        public int count_process_rx;


        //CRC table
        public byte[] TabCRC08b = new byte[]{0x00,	0xD0,	0x13,	0xC3,	0x26,	0xF6,	0x35,	0xE5,	0x4C,	0x9C,	0x5F,	0x8F,	0x6A,	0xBA,	0x79,	0xA9	,
					0x98,	0x48,	0x8B,	0x5B,	0xBE,	0x6E,	0xAD,	0x7D,	0xD4,	0x04	,0xC7,	0x17,	0xF2,	0x22	,0xE1	,0x31		,
					0x83,	0x53,	0x90,	0x40,	0xA5,	0x75,	0xB6,	0x66,	0xCF,	0x1F	,0xDC,	0x0C,	0xE9,	0x39	,0xFA	,0x2A		,
					0x1B,	0xCB,	0x08,	0xD8,	0x3D,	0xED,	0x2E,	0xFE,	0x57,	0x87	,0x44,	0x94,	0x71,	0xA1	,0x62	,0xB2		,
					0xB5,	0x65,	0xA6,	0x76,	0x93,	0x43,	0x80,	0x50,	0xF9,	0x29	,0xEA,	0x3A,	0xDF,	0x0F	,0xCC	,0x1C		,
					0x2D,	0xFD,	0x3E,	0xEE,	0x0B,	0xDB,	0x18,	0xC8,	0x61,	0xB1	,0x72,	0xA2,	0x47,	0x97	,0x54	,0x84		,
					0x36,	0xE6,	0x25,	0xF5,	0x10,	0xC0,	0x03,	0xD3,	0x7A,	0xAA	,0x69,	0xB9,	0x5C,	0x8C	,0x4F	,0x9F		,
					0xAE,	0x7E,	0xBD,	0x6D,	0x88,	0x58,	0x9B,	0x4B,	0xE2,	0x32	,0xF1,	0x21,	0xC4,	0x14	,0xD7	,0x07		,
					0xD9,	0x09,	0xCA,	0x1A,	0xFF,	0x2F,	0xEC,	0x3C,	0x95,	0x45	,0x86,	0x56,	0xB3,	0x63	,0xA0	,0x70		,
					0x41,	0x91,	0x52,	0x82,	0x67,	0xB7,	0x74,	0xA4,	0x0D,	0xDD	,0x1E,	0xCE,	0x2B,	0xFB	,0x38	,0xE8		,
					0x5A,	0x8A,	0x49,	0x99,	0x7C,	0xAC,	0x6F,	0xBF,	0x16,	0xC6	,0x05,	0xD5,	0x30,	0xE0	,0x23	,0xF3		,
					0xC2,	0x12,	0xD1,	0x01,	0xE4,	0x34,	0xF7,	0x27,	0x8E,	0x5E	,0x9D,	0x4D,	0xA8,	0x78	,0xBB	,0x6B		,
					0x6C,	0xBC,	0x7F,	0xAF,	0x4A,	0x9A,	0x59,	0x89,	0x20,	0xF0	,0x33,	0xE3,	0x06,	0xD6	,0x15	,0xC5		,
					0xF4,	0x24,	0xE7,	0x37,	0xD2,	0x02,	0xC1,	0x11,	0xB8,	0x68	,0xAB,	0x7B,	0x9E,	0x4E	,0x8D	,0x5D		,
					0xEF,	0x3F,	0xFC,	0x2C,	0xC9,	0x19,	0xDA,	0x0A,	0xA3,	0x73	,0xB0,	0x60,	0x85,	0x55	,0x96	,0x46		,
					0x77,	0xA7,	0x64,	0xB4,	0x51,	0x81,	0x42,	0x92,	0x3B,	0xEB	,0x28,	0xF8,	0x1D,	0xCD	,0x0E	,0xDE };


        /// <summary>
        /// Returns the parser to head hunting and clears the payload. It leaves sq alone, so
        /// sequence tracking carries on across frames.
        /// </summary>
        public void Start()
        {
            data.State = 0;
            data.Count = 0;
            data.Ch = 0;
            datagram_size = 0;
            Array.Clear(datagram, 0, datagram.Length);
        }


        /// <summary>
        /// Runs a byte-wise CRC over the first n bytes of input, starting from inic. Each step XORs
        /// the running value with the next byte and uses the result as a table index to get the new
        /// running value. If n is 0 it returns inic unchanged.
        /// </summary>
        public byte EvalCRC_08b(byte[] input, byte inic, uint n)
        {
            byte data;
            uint j = 0;

            while(n > 0)
            {
                data = (byte)(inic ^ input[j]);
                inic = TabCRC08b[data];
                j++;
                n--;
            }
            return inic;
        }
        public C_MX_packet(Main_form main_form)
        {
            this.main_form = main_form;
            data = new S_I2C_CHANEL();
        }

        /// <summary>
        /// Only the first size_packet bytes of packet are read. Parser state lives in data between
        /// calls, so a frame may be split over any number of calls.
        /// </summary>
        public void Packet_Parser(byte[] packet, uint size_packet)
        {
            byte crctemp;
            ushort temp;
            ushort index;
            int j;
            for (j = 0; j < size_packet; j++)
            {
                switch (data.State)
                {
                    case 0://looking for head '0x01'
                        if (packet[j] == 0x01)
                        {
                            data.State = 1;
                            hdr[0] = 0x01;
                            data.Count = 1;
                            start = false;
                        }
                        break;
                    case 1:
                        // data.Count is the next free header slot here; it starts at 1 because the
                        // head byte is already stored.
                        hdr[data.Count] = packet[j];
                        data.Count++;
                        if (data.Count >= C_Constants.I2CP_HDR_SIZE)
                        {
                            // The CRC covers the head, the length byte and the
                            // length/channel/sequence byte; hdr[3] must hold its bitwise
                            // complement.
                            crctemp = this.EvalCRC_08b(hdr, 0, 3);

                            if (hdr[3] == (byte)~crctemp)
                            {
                                temp = (ushort)(hdr[2] << 8);

                                // The low 8 length bits come from hdr[1], and the higher bits come
                                // from hdr[2] as chosen by the length mask. From here on Count
                                // means payload bytes to read, including the trailing XOR byte.
                                data.Count = (ushort)(hdr[1] | (temp & C_Constants.I2CP_LENGTH_MASK));
                                data.Ch = (uint)((temp & C_Constants.I2CP_CHANNEL_MASK) >> C_Constants.I2CP_BIT_OFS_CHANNEL);
                                data.Sq = (uint)((temp & C_Constants.I2CP_SQ_MASK) >> C_Constants.I2CP_BIT_OFS_SQ);
                                // A length of 0 leaves no room for the XOR byte, so the parser
                                // goes back to hunting for 0x01 instead of reading a payload.
                                data.State = (byte)((data.Count > 0) ? 2 : 0);
                                datagram_size = 0;

                                if (data.Ch != C_Constants.DBG_TX_CHANNEL_CONSOLE)//nezobrazovat celkove vysledke
                                {
                                    main_form.C_GUI_Mainform.Write_Report_To_TextBox("Data chanel = " + data.Ch.ToString());
                                }

                                // I2C_SQ_UNKNOWN marks a channel that lost sync; the next header
                                // resynchronises it by taking its sequence as the new baseline
                                // instead of flagging a gap.
                                if (sq[data.Ch] == C_Constants.I2C_SQ_UNKNOWN)
                                {
                                    sq[data.Ch] = data.Sq;
                                    sq[data.Ch]++;
                                    // The counter wraps at 4; for example, a received sequence of
                                    // 3 makes the next expected value 0.
                                    if (sq[data.Ch] == 4)
                                    {
                                        sq[data.Ch] = 0;
                                    }
                                    break;
                                }
                                // The converter channel skips the gap check and just advances its
                                // counter.
                                if ((data.Ch != C_Constants.DBG_CHANNEL_CONVERTOR))
                                {
                                    // On a mismatch the channel is marked unknown, so the next
                                    // header on that channel sets a new baseline.
                                    if (sq[data.Ch] != data.Sq)
                                    {
                                        sq[data.Ch] = C_Constants.I2C_SQ_UNKNOWN;
                                        break;
                                    }
                                }
                                sq[data.Ch]++;
                                if (sq[data.Ch] == 4)
                                {
                                    sq[data.Ch] = 0;
                                }
                                break;
                            }
                            else
                            {
                                // A bad header CRC drops the frame, and hunting for 0x01 restarts
                                // with the next byte.
                                Start();
                                break;
                            }
                        }
                        break;
                    case 2:
                        datagram[datagram_size++] = packet[j];
                        if (datagram_size == data.Count)
                        {
                            crctemp = 0;
                            // XORs every payload byte except the last one. For example, bytes 0x10
                            // and 0x22 give 0x32, which must equal the final byte.
                            for (index = 0; index < (datagram_size - 1); index++)
                            {
                                    crctemp = (byte)(crctemp ^ datagram[index]);

                            }
                            if (crctemp == datagram[datagram_size - 1])
                            {
                                // The reported length leaves out the check byte.
                                main_form.label_data_length.Text = "Data length: " + Convert.ToString(datagram_size - 1);
                                main_form.C_GUI_Mainform.Write_Lines_To_Terminal(datagram, (datagram_size - 1), data.Ch);
                                Start();
                            }
                            else
                            {
                                main_form.C_GUI_Mainform.Write_Report_To_TextBox("PACKET CRC IS WRONG");
                                main_form.label_data_length.Text = "Length: ERROR";
                                // The frame is dropped, but the parser still resets so that the
                                // next 0x01 can start a new frame.
                                Start();
                            }
                        }
                        break;
                }
            }
        }
    }
}
