using System;

namespace Browser
{
    /// <summary>
    /// Symbols, sizes, offsets and masks for the DF1, I2C, debug and PC-USB packet protocols,
    /// shared as compile-time constants.
    /// </summary>
    public static class C_Constants
    {
        // ************************* DF1 protocol ***********************

        #region common definitions

        // constants for state diagrams

        public const byte DF1_ST_RX_START = 0;
        /// <summary>
        /// Receive state machine states; each value must stay distinct.
        /// </summary>
        public const byte DF1_ST_RX_CTRL = 1;
        public const byte DF1_ST_RX_DATA = 2;
        public const byte DF1_ST_RX_DLE = 3;
        public const byte DF1_ST_RX_CRC_LO = 4;
        public const byte DF1_ST_RX_CRC_HI = 5;

        // standard symbol definitions

        public const byte DF1_STX = 0x02;
        public const byte DF1_ETX = 0x03;
        public const byte DF1_ENQ = 0x05;
        public const byte DF1_ACK = 0x06;
        public const byte DF1_DLE = 0x10;
        public const byte DF1_NAK = 0x15;

        /// <summary>
        /// Frame overhead beyond the data, the same 6 that is added in the packet sizes below.
        /// </summary>
        public const byte DF1_FRAME_SIZE = 6;

        // 536 = 512 of data + 24 header
        public const UInt32 DF1_MAX_DATA_SIZE = 536;
        /// <summary>
        /// 6 + 536 = 542 bytes for an unstuffed packet.
        /// </summary>
        public const UInt32 DF1_MAX_PACKET_SIZE = (6 + DF1_MAX_DATA_SIZE);
        /// <summary>
        /// Each data byte may be doubled by DLE stuffing, so 6 + 2 * 536 = 1078 bytes.
        /// </summary>
        public const UInt32 DF1_MAX_BYTESTUFF_PACKET_SIZE = (6 + 2 * DF1_MAX_DATA_SIZE);
        // maximum data packet size with bytestuffing overhead

        public const byte DF1_TYPE_UNKNOWN = 0;
        public const byte DF1_TYPE_FRAME = 1;
        public const byte DF1_TYPE_NAK = 2;
        public const byte DF1_TYPE_ACK = 3;
        public const byte DF1_TYPE_REQ = 4;
        public const byte DF1_TYPE_FRAME_ERROR = 5;

        // milliseconds for the response ACK/NAK after frame was send
        public const byte DF1_DL_SENDER_ACK_TO = 200;


        public const byte DF1_CTRL_UNKNOWN = 0;
        public const byte DF1_CTRL_NAK = 1;
        public const byte DF1_CTRL_ACK = 2;
        public const byte DF1_CTRL_ENQ = 3;

        #endregion
        #region data layer definitions

        // I/O Buffers parameters
#pragma warning disable 1591 // "XML comment missing" warnings
        private const UInt32 DF1_SENDER_FIFO_SIZE = DF1_MAX_DATA_SIZE * 8 + 24;
#pragma warning restore 1591 // "XML comment missing" warnings
        // limits and time stamps
        // read 521 msec for receive until reply back from RS-422
        // 1 bit time at 19,200 baud is 1/19,200 = 0.00005208333 X 2 = 0.00010416666
        // 0.00010416666 * 8 bits * 2 directions = 0.00166666666
        // 500 bytes * 0.00166666666 = 0.8333333
        // + 50 msec response delay = 0.8833333 * 2 = 1.7666666;
        public const uint DF1_MAX_ACK_DELAY = 200000;   // usec to wait for ACK
        public const ushort DF1_MAX_ENQ_COUNT = 3;  // max 3 transaction in case of no ACK
        public const ushort DF1_MAX_NAK_COUNT = 3;  // max 3 transaction in case of NAK
        /// <summary>
        /// 10,000,000 / 19,200 truncates to 520; the +1 rounds up to 521.
        /// </summary>
        public const uint DF1_BYTE_TRANFER_TIME = 10000000 / 19200 + 1;  // 521 msec for 500 byte


        // constants for data link state diagram
        public const byte DF1DL_ST_IDLE = 0;
        public const byte DF1DL_ST_CMD = 1;
        public const byte DF1DL_ST_CMD_ACK = 2;

        // constants for slot status
        public const byte DF1_SS_EMPTY = 0;
        public const byte DF1_SS_COMMAND = 1;

        #endregion
        

        #region Constants for DF1 physical layer
        public const byte ST_SEARCH_SOT = 0;    // start of transfer definition
        public const byte ST_HEADER = 1;
        public const byte ST_DATA = 2;
        #endregion
        // *********************** I2C protocol *********************************
        // contants for i2c protocol

        // Channel definitions
        public const uint CH_BUF_SIZE = 40 * 1024;
        public const byte CH_NUMBER = 16;

        // PC side
        // I2C constants
        // LEN must be multiple of 4 due to 4 byte burst mode transfers
        // 12C2P_max data length and 128 x 4bytes data length=51byes(partial packet)+512bytes+Crc+etc=517bytes
        public const uint I2CP_MAX_DATA_LENGTH = 512;
        public const byte I2CP_OFS_START_CHAR = 0;
        public const byte I2CP_OFS_LENGTH_LO = 1;
        public const byte I2CP_OFS_LENGTH_HI = 2;
        public const byte I2CP_OFS_CRC = 3;
        public const byte I2CP_OFS_DATA = 4;

        /// <summary>
        /// In the 16-bit length word, bits 0-10 hold the length and bits 11-13 hold the channel.
        /// </summary>
        public const byte I2CP_BIT_OFS_CHANNEL = 11;
        public const UInt16 I2CP_LENGTH_MASK = 0x7FF;
        public const byte I2CP_A_SHFT = 27;
        public const byte I2CP_D_SHFT = 28;
#pragma warning disable 1591 // "XML comment missing" warnings
        public const UInt32 I2CP_CHANNEL_MAX = 7;   // protocol definition
#pragma warning restore 1591 // "XML comment missing" warnings
        /// <summary>
        /// 0x7 &lt;&lt; 11 = 0x3800, which does not overlap I2CP_LENGTH_MASK (0x07FF).
        /// </summary>
        public const UInt16 I2CP_CHANNEL_MASK = 0x7 << I2CP_BIT_OFS_CHANNEL;

        public const UInt16 I2C_SQ_UNKNOWN = 0xFFFF;
        public const UInt32 I2CP_SQ_MAX = 3;

        /// <summary>
        /// 0x03 &lt;&lt; 14 = 0xC000, the top two bits. C# constants may refer to constants
        /// declared later, so this order compiles.
        /// </summary>
        public const UInt16 I2CP_SQ_MASK = 0x03 << I2CP_BIT_OFS_SQ;
        public const byte I2CP_BIT_OFS_SQ = 14;     // 14
        public const byte I2CP_HDR_SIZE = 4;

        /// <summary>
        /// 512 data + 4 header + 1 trailing byte = 517.
        /// </summary>
        public const UInt32 I2CP_MAX_SIZE = I2CP_MAX_DATA_LENGTH + I2CP_OFS_DATA + 1;
        // ************************ Debug protocol *********************************

        // constants for checksum generator
        public const byte Polynom08b = 217; // 8 bit Polynom.

        public const UInt32 DBG_RX_CHANNEL_KBD = 0;
        public const UInt32 DBG_RX_CHANNEL_DIAG = DBG_RX_CHANNEL_KBD + 1;
        /// <summary>
        /// Derived from the last channel, so the count follows if a channel is inserted before it;
        /// here it is 2.
        /// </summary>
        public const UInt32 DBG_RX_CHANNEL_COUNT = DBG_RX_CHANNEL_DIAG + 1;

        // Definitions for TX
        public const UInt32 DBG_TX_CHANNEL_CONSOLE = 1;
        public const UInt32 DBG_TX_CHANNEL_LOG = 2;
        public const UInt32 DBG_TX_CHANNEL_FAIL = 3;
        public const UInt32 DBG_TX_CHANNEL_DIAG = 4;

        public const UInt32 DBG_CHANNEL_CONVERTOR = 7;

        // debug protocol
        // version 2.2, TX and RX packers are different
        public const UInt32 DBGP_SOT = 0x01;

        // parameter definitions
        public const UInt32 DBGP_MAX_TXDATA_LENGTH = 0x1FFu - DBGP_TAIL_SIZE - DBGP_SQ_MAX;
        public const UInt32 DBGP_MAX_RXDIAG_LENGTH = 0x1FFu - DBGP_TAIL_SIZE - DBGP_SQ_MAX;
        public const UInt32 DBGP_MAX_RXKBD_LENGTH = 16;

        // offsets in the received protocol data
        public const UInt32 DBGP_OFS_ADDR = 0;
        public const UInt32 DBGP_OFS_SOT = 1;
        public const UInt32 DBGP_OFS_LENGTH_LO = 2;
        public const UInt32 DBGP_OFS_LENGTH_HI = 3;
        public const UInt32 DBGP_OFS_CRC = 4;
        public const UInt32 DBGP_OFS_DATA = 5;


        // protocol header length
        public const UInt32 DBGP_HDR_SIZE = 5;  // 1 for address + 1 for SOT + 2 for length + 1 for CRC
        public const UInt32 DBGP_TAIL_SIZE = 1;
        /// <summary>
        /// 5 + 1 = 6 bytes of overhead around the data.
        /// </summary>
        public const UInt32 DBGP_HDR_TAIL_SIZE = (DBGP_HDR_SIZE + DBGP_TAIL_SIZE);


        /// <summary>
        /// Bits 0-10 hold the length, 11-13 the channel and 14-15 the sequence number of the 16-bit
        /// length field.
        /// </summary>
        public const UInt16 DBGP_BIT_OFS_CHANNEL = 11;  // ofset of channel, protocol definition
        public const UInt16 DBGP_LENGTH_MAX = 0x7ff;    // maximum data length            
        public const UInt16 DBGP_LENGTH_MASK = 0x7FF;   // mask of channel
        public const UInt32 DBGP_CHANNEL_MAX = 7;       // maximum number of channel, protocol definition
        /// <summary>
        /// 0x7 &lt;&lt; 11 = 0x3800, disjoint from DBGP_LENGTH_MASK (0x07FF).
        /// </summary>
        public const UInt16 DBGP_CHANNEL_MASK = 0x7 << DBGP_BIT_OFS_CHANNEL;


        public const UInt32 DBGP_SQ_MAX = 3;

        /// <summary>
        /// 0x03 &lt;&lt; 14 = 0xC000; sequence values 0 to DBGP_SQ_MAX (3) fit in these two bits.
        /// </summary>
        public const UInt16 DBGP_SQ_MASK = 0x03 << DBGP_BIT_OFS_SQ;
        public const UInt16 DBGP_BIT_OFS_SQ = 14;

        // ************************ PC-USB protocol *********************************
        public const UInt32 PC_USB_HDR_SIZE = 1;
        public const UInt32 PC_USB_CHANNEL_OFFS = 0;      // channel is in the byte 0

    }
}
