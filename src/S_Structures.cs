using System;

namespace Browser
{
    /// <summary>
    /// Stav parseru MX paketu jednoho kanalu (C_MX_packet): State 0 hleda 0x01, 1 cte hlavicku,
    /// 2 cte data; Count je pocet prectenych bytu hlavicky, pak delka dat; Ch kanal, Sq sekvence.
    /// </summary>
    public struct S_I2C_CHANEL
    {
        public byte State;
        public ushort Count;
        public uint Ch;
        public uint Sq;
    }

    /// <summary>
    /// Data jednoho prijateho DF1 ramce (C_DF1_Frame.Get_Frame).
    /// </summary>
    public struct S_MEM
    {
        public byte[] data;
        public uint Size;
    }

    /// <summary>
    /// Odesilac DF1: State 0 volny (C_DF1_DL.STATE.READY), 1 ceka na ACK; data, Size a Channel
    /// posledniho prikazu pro opakovani po NAK.
    /// </summary>
    public struct S_DF1_Sender
    {
        public byte State;
        public uint Size;
        public byte[] data;
        public byte Channel;
        public int Nak_count;
        public int Enq_count;
        public int Timeout;
    }

    /// <summary>
    /// Posledni odeslany ridici symbol (2 = ACK), kterym se odpovida na ENQ.
    /// </summary>
    public struct S_DF1_Receiver_Status
    {
        public byte Last;
    }

    /// <summary>
    /// Rezervovano pro frontu prikazu; C_DF1_DL je pouze vytvari.
    /// </summary>
    public struct S_Current_Command
    {
    }

    /// <summary>
    /// Rezervovano pro rizeni bytove fronty; C_DF1_DL je pouze vytvari.
    /// </summary>
    public struct S_Byte_Fifo_Ctrl
    {
    }
}
