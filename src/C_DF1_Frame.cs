/*
 * Builds and parses DF1 link-layer frames. DF1_Create_Message wraps a data block as DLE STX, the
 * data with every DLE doubled, DLE ETX and a two-byte CRC. Add_To_Frame_Parser runs a byte-by-byte
 * state machine over received bytes. The parser keeps its state, the partial frame in rx_data and
 * the CRC low byte between calls, so one frame may arrive split over any number of calls. Each
 * call stops after one control symbol or one complete frame and returns how many bytes it
 * consumed. The caller then reads parser_result.Type, takes a good frame with Get_Frame before the
 * next frame completes, and calls again with the remaining bytes.
 */
using System;

namespace Browser
{
    /// <summary>
    /// DF1 ramcova vrstva (full duplex): sestaveni zpravy DLE STX data DLE ETX CRC a parser
    /// prijatych bytu. CRC je CRC-16/ARC (0xA001, start 0) pres nezdvojena data a ETX.
    /// </summary>
    public class C_DF1_Frame
    {
        /// <summary>
        /// Typy vysledku parseru, shodne s C_Constants.DF1_TYPE_*.
        /// </summary>
        public enum DF1_Types
        {
            /// <summary>
            /// Values come from C_Constants, so a result compares directly with the DF1_TYPE_*
            /// codes; DF1_TYPE_UNKNOWN also means that the call consumed every given byte without
            /// finishing anything.
            /// </summary>
            DF1_TYPE_UNKNOWN = C_Constants.DF1_TYPE_UNKNOWN,
            DF1_TYPE_MESSAGE = C_Constants.DF1_TYPE_FRAME,
            DF1_TYPE_NAK = C_Constants.DF1_TYPE_NAK,
            DF1_TYPE_ACK = C_Constants.DF1_TYPE_ACK,
            DF1_TYPE_REQ = C_Constants.DF1_TYPE_REQ,
            DF1_TYPE_ERROR = C_Constants.DF1_TYPE_FRAME_ERROR
        }

        public struct S_Parser_Result
        {
            public DF1_Types Type;
        }

        private Main_form main_form;

        // Vysledek posledniho volani Add_To_Frame_Parser
        public S_Parser_Result parser_result;
        // Byty mimo ramec
        public uint Garbage;
        // Ramce se spatnym CRC nebo prilis dlouhe
        public uint Df1_frame_error;

        /// <summary>
        /// Parsing starts outside a frame, looking for a DLE.
        /// </summary>
        private byte state = C_Constants.DF1_ST_RX_START;
        /// <summary>
        /// Store_Byte can hold up to DF1_MAX_DATA_SIZE + 1 bytes, the extra one marking an overlong
        /// frame, and the CRC step writes ETX at index rx_size, so index DF1_MAX_DATA_SIZE + 1 must
        /// exist.
        /// </summary>
        private byte[] rx_data = new byte[C_Constants.DF1_MAX_DATA_SIZE + 2];
        private uint rx_size;
        /// <summary>
        /// Holds the first CRC byte until the second arrives, which may be in a later call.
        /// </summary>
        private byte crc_lo;
        /// <summary>
        /// Filled only from frames that passed the length and CRC checks; each new good frame
        /// overwrites it.
        /// </summary>
        private byte[] last_frame = new byte[C_Constants.DF1_MAX_DATA_SIZE];
        private uint last_size;

        public C_DF1_Frame(Main_form main_form)
        {
            this.main_form = main_form;
        }

        /// <summary>
        /// CRC-16/ARC pres size bytu od data[0], pocatecni hodnota crc.
        /// </summary>
        public static ushort Calc_CRC(byte[] data, uint size, ushort crc)
        {
            // Reflected CRC: each byte is XORed into the low end and shifted right eight times,
            // XORing 0xA001 whenever a 1 bit drops out, e.g. the byte 0x01 from start 0 gives
            // 0xC0C1. Passing a previous result as crc chains blocks, and size 0 returns crc
            // unchanged.
            for (uint i = 0; i < size; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)(((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1));
                }
            }
            return crc;
        }

        /// <summary>
        /// Sestavi zpravu z size bytu data do output (max_size bytu). Vraci delku zpravy, 0 pri
        /// prilis dlouhych datech.
        /// </summary>
        public uint DF1_Create_Message(byte[] output, byte[] data, uint size, uint max_size)
        {
            uint n = 0;

            // Checks the worst case, in which every data byte is DLE and gets doubled, so output
            // cannot overflow; a return of 0 means nothing usable was written.
            if (size > C_Constants.DF1_MAX_DATA_SIZE || 2 * size + C_Constants.DF1_FRAME_SIZE > max_size)
                return 0;

            output[n++] = C_Constants.DF1_DLE;
            output[n++] = C_Constants.DF1_STX;
            for (uint i = 0; i < size; i++)
            {
                output[n++] = data[i];
                // The doubled DLE lets the receiver tell a data DLE from the DLE that starts DLE
                // ETX.
                if (data[i] == C_Constants.DF1_DLE)     // zdvojeni DLE
                    output[n++] = C_Constants.DF1_DLE;
            }
            output[n++] = C_Constants.DF1_DLE;
            output[n++] = C_Constants.DF1_ETX;

            // The CRC covers the unstuffed data followed by ETX and leaves out DLE STX and the
            // doubled DLEs, which is the same block the parser rebuilds in rx_data.
            ushort crc = Calc_CRC(new byte[] { C_Constants.DF1_ETX }, 1, Calc_CRC(data, size, 0));
            // The low byte goes first, matching the parser's CRC_LO then CRC_HI order.
            output[n++] = (byte)(crc & 0xFF);
            output[n++] = (byte)(crc >> 8);
            return n;
        }

        /// <summary>
        /// Zpracuje byty az do konce jednoho ridiciho symbolu nebo ramce a vrati jejich pocet;
        /// parser_result.Type rika, co toto volani dokoncilo.
        /// </summary>
        public uint Add_To_Frame_Parser(byte[] data, uint size)
        {
            uint i = 0;
            byte b;

            // Reset on every call, so a call that only consumes part of a frame reports UNKNOWN.
            this.parser_result.Type = DF1_Types.DF1_TYPE_UNKNOWN;

            while (i < size)
            {
                // i already counts this byte, so every early return includes the byte that
                // finished the result.
                b = data[i++];
                switch (this.state)
                {
                    // Outside a frame each byte other than DLE is counted as garbage and dropped.
                    case C_Constants.DF1_ST_RX_START:
                        if (b == C_Constants.DF1_DLE)
                            this.state = C_Constants.DF1_ST_RX_CTRL;
                        else
                            this.Garbage++;
                        break;

                    case C_Constants.DF1_ST_RX_CTRL:
                        // Falls back to searching for a start unless a case below changes it.
                        this.state = C_Constants.DF1_ST_RX_START;
                        switch (b)
                        {
                            case C_Constants.DF1_STX:
                                this.rx_size = 0;
                                this.state = C_Constants.DF1_ST_RX_DATA;
                                break;
                            case C_Constants.DF1_ACK:
                                this.parser_result.Type = DF1_Types.DF1_TYPE_ACK;
                                return i;
                            case C_Constants.DF1_NAK:
                                this.parser_result.Type = DF1_Types.DF1_TYPE_NAK;
                                return i;
                            case C_Constants.DF1_ENQ:
                                this.parser_result.Type = DF1_Types.DF1_TYPE_REQ;
                                return i;
                            // With DLE DLE outside a frame, the first DLE counts as garbage and
                            // the second is taken as a new possible start.
                            case C_Constants.DF1_DLE:   // predchozi DLE byl navic
                                this.Garbage++;
                                this.state = C_Constants.DF1_ST_RX_CTRL;
                                break;
                            default:
                                // A DLE followed by an unknown byte counts both as garbage, e.g.
                                // DLE 0x41 adds 2.
                                this.Garbage += 2;
                                break;
                        }
                        break;

                    case C_Constants.DF1_ST_RX_DATA:
                        // Inside data a DLE is held back until the next byte decides whether it
                        // was doubled data or the end of the frame.
                        if (b == C_Constants.DF1_DLE)
                            this.state = C_Constants.DF1_ST_RX_DLE;
                        else
                            this.Store_Byte(b);
                        break;

                    case C_Constants.DF1_ST_RX_DLE:
                        // DLE DLE stores a single data DLE.
                        if (b == C_Constants.DF1_DLE)
                        {
                            this.Store_Byte(b);
                            this.state = C_Constants.DF1_ST_RX_DATA;
                        }
                        else if (b == C_Constants.DF1_ETX)
                        {
                            this.state = C_Constants.DF1_ST_RX_CRC_LO;
                        }
                        else
                        {
                            // ramec prerusen jinym symbolem
                            this.state = C_Constants.DF1_ST_RX_START;
                            // The byte that broke the frame is consumed with the error, so the
                            // next call starts looking for DLE at the byte after it.
                            this.Df1_frame_error++;
                            this.parser_result.Type = DF1_Types.DF1_TYPE_ERROR;
                            return i;
                        }
                        break;

                    // Both CRC bytes may come in later calls; state and crc_lo carry over.
                    case C_Constants.DF1_ST_RX_CRC_LO:
                        this.crc_lo = b;
                        this.state = C_Constants.DF1_ST_RX_CRC_HI;
                        break;

                    case C_Constants.DF1_ST_RX_CRC_HI:
                        this.state = C_Constants.DF1_ST_RX_START;
                        // Appends ETX to rebuild the block the sender's CRC covered; for an
                        // overlong frame rx_size is DLE_MAX_DATA_SIZE + 1, which the buffer still
                        // has room for.
                        this.rx_data[this.rx_size] = C_Constants.DF1_ETX;
                        // An overlong frame fails before any CRC is computed, so it never reaches
                        // last_frame, which holds only DF1_MAX_DATA_SIZE bytes.
                        if (this.rx_size <= C_Constants.DF1_MAX_DATA_SIZE &&
                            Calc_CRC(this.rx_data, this.rx_size + 1, 0) == (ushort)(this.crc_lo | (b << 8)))
                        {
                            Array.Copy(this.rx_data, this.last_frame, this.rx_size);
                            this.last_size = this.rx_size;
                            this.parser_result.Type = DF1_Types.DF1_TYPE_MESSAGE;
                        }
                        else
                        {
                            this.Df1_frame_error++;
                            this.parser_result.Type = DF1_Types.DF1_TYPE_ERROR;
                        }
                        // Returns right after the frame so that the caller handles it before later
                        // bytes are parsed.
                        return i;
                }
            }
            // Reached only when the bytes run out with no result; Type stays UNKNOWN and the state
            // waits for more bytes.
            return i;
        }

        /// <summary>
        /// rx_size therefore stops at DF1_MAX_DATA_SIZE + 1, which the CRC step rejects.
        /// </summary>
        private void Store_Byte(byte b)
        {
            // Jeden byte navic oznaci prilis dlouhy ramec, dalsi se zahazuji
            if (this.rx_size <= C_Constants.DF1_MAX_DATA_SIZE)
                this.rx_data[this.rx_size++] = b;
        }

        /// <summary>
        /// Zkopiruje data posledniho prijateho ramce.
        /// </summary>
        public void Get_Frame(ref S_MEM message)
        {
            // message.data must hold last_size bytes; before any good frame last_size is 0, so
            // Size becomes 0.
            Array.Copy(this.last_frame, message.data, this.last_size);
            message.Size = this.last_size;
        }
    }
}
