// Stand-in for the railway unit on the serial line (a device, not rebuilt): it opens the unit's
// end of the socat pty pair, answers each DF1 command frame [0, key] with DLE ACK (DLE NAK and
// a line on channel 7 for a wrong CRC) and then sends its screen on channel 1, computed from its
// own menu state, as an MX packet split into DF1 messages of at most 536 data bytes. Refused keys
// give a FAIL line on channel 3, changed values a LOG line on channel 2, and a DIAG line goes out
// on channel 4 about every 500 ms. It uses the program's C_DF1_Frame and C_MX_packet.EvalCRC_08b.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Browser;

namespace Stubs
{
    public class C_Unit
    {
        public const int Page_size = 6;

        private class Item
        {
            public string Id;
            public string Text;
            public List<Item> Children;
            public int Value = -1;

            public Item(string id, string text, params Item[] children)
            {
                this.Id = id;
                this.Text = text;
                this.Children = children.Length > 0 ? new List<Item>(children) : null;
            }
        }

        private string pty_path;
        private FileStream rx;
        private FileStream tx;
        private object tx_lock = new object();
        private volatile bool running;
        private C_DF1_Frame frame = new C_DF1_Frame(null);
        private C_MX_packet mx = new C_MX_packet(null);
        private uint[] sq = new uint[8];
        private Encoding cp1250 = Encoding.GetEncoding(1250);

        // Stav nabidek: cesta od domovske obrazovky a vybrana polozka v kazde urovni
        private List<Item> path = new List<Item>();
        private List<int> selected = new List<int>();
        private char channel = 'B';
        private bool edit;
        private string input = "";
        private int diag_count;

        public C_Unit(string pty_path)
        {
            this.pty_path = pty_path;

            List<Item> events = new List<Item>();
            for (int i = 1; i <= 15; i++)
                events.Add(new Item("UI_3" + i.ToString("00"), "Událost " + i + " - kontrola okruhu " + (i % 4 + 1)));

            Item delay = new Item("UI_21", "Zpoždění relé [s]");
            delay.Value = 5;
            Item brightness = new Item("UI_22", "Jas displeje");
            brightness.Value = 7;
            Item time = new Item("UI_8", "set time?");
            time.Value = 0;

            Item home = new Item(null, "Hlavní nabídka",
                new Item(null, "Servisní menu jednotky VZ"),
                new Item("UI_1", "Diagnostika",
                    new Item(null, "Stav vstupů a výstupů"),
                    new Item("UI_11", "Vstupy",
                        new Item(null, "Vstup 1: zapnuto"),
                        new Item(null, "Vstup 2: vypnuto"),
                        new Item("UI_111", "Detail vstupu 1",
                            new Item(null, "Bez poruchy"))),
                    new Item("UI_12", "Výstupy",
                        new Item(null, "Relé 1: sepnuto"))),
                new Item("UI_2", "Nastavení", delay, brightness, time),
                new Item("UI_3", "Záznam událostí", events.ToArray()),
                new Item("UI_4", "Informace o jednotce",
                    new Item(null, "Verze FW 2.14"),
                    new Item(null, "Sériové číslo 000123")));

            this.path.Add(home);
            this.selected.Add(0);
        }

        public void Start()
        {
            this.rx = new FileStream(this.pty_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            this.tx = new FileStream(this.pty_path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            this.running = true;

            Thread receive = new Thread(this.Receive_Loop);
            receive.IsBackground = true;
            receive.Start();
            Thread diag = new Thread(this.Diag_Loop);
            diag.IsBackground = true;
            diag.Start();
        }

        // Jednotka prestane odpovidat a vysilat; linka zustava otevrena
        public void Stop()
        {
            this.running = false;
        }

        private void Diag_Loop()
        {
            while (this.running)
            {
                Thread.Sleep(500);
                if (!this.running)
                    break;
                this.diag_count++;
                this.Send_Packet(C_Constants.DBG_TX_CHANNEL_DIAG, "DIAG " + this.diag_count + ": kanál " + this.channel + ", úroveň " + this.path.Count + "\r\n");
            }
        }

        private void Receive_Loop()
        {
            byte[] buffer = new byte[4096];
            byte[] rest = new byte[8192];
            uint rest_size = 0;
            S_MEM message = new S_MEM();
            message.data = new byte[C_Constants.DF1_MAX_DATA_SIZE];

            while (this.running)
            {
                int count;
                try
                {
                    count = this.rx.Read(buffer, 0, buffer.Length);
                }
                catch (IOException)
                {
                    break;
                }
                if (count <= 0 || !this.running)
                    break;

                Array.Copy(buffer, 0, rest, rest_size, count);
                rest_size += (uint)count;
                while (rest_size > 0)
                {
                    uint used = this.frame.Add_To_Frame_Parser(rest, rest_size);
                    rest_size -= used;
                    Array.Copy(rest, used, rest, 0, rest_size);

                    switch (this.frame.parser_result.Type)
                    {
                        case C_DF1_Frame.DF1_Types.DF1_TYPE_MESSAGE:
                            this.frame.Get_Frame(ref message);
                            this.Send_Control(C_Constants.DF1_ACK);
                            if (message.Size >= 2)
                                this.Key(message.data[1]);
                            break;
                        case C_DF1_Frame.DF1_Types.DF1_TYPE_ERROR:
                            this.Send_Control(C_Constants.DF1_NAK);
                            this.Send_Packet(C_Constants.DBG_CHANNEL_CONVERTOR, "USB/I2C: chybné CRC rámce příkazu\r\n");
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void Key(byte key)
        {
            Item menu = this.path[this.path.Count - 1];
            int n = menu.Children.Count;
            int sel = this.selected[this.selected.Count - 1];
            int page = sel / Page_size + 1;
            int pages = (n + Page_size - 1) / Page_size;
            Item item = menu.Children[sel];
            bool refused = false;

            if (this.edit)
            {
                if (key >= '0' && key <= '9' && this.input.Length < 2)
                {
                    this.input += (char)key;
                }
                else if (key == 0x0D && this.input != "")
                {
                    int value = Convert.ToInt32(this.input);
                    if (value != item.Value)
                        this.Send_Packet(C_Constants.DBG_TX_CHANNEL_LOG, "LOG: " + item.Id + " " + item.Text + " " + item.Value + " -> " + value + "\r\n");
                    item.Value = value;
                    this.edit = false;
                }
                else if (key == 0x1B)
                {
                    this.edit = false;
                }
                else
                {
                    refused = true;
                }
            }
            else
            {
                switch (key)
                {
                    case 0xC8: sel = Math.Max(sel - 1, 0); break;                                   // Up
                    case 0xD0: sel = Math.Min(sel + 1, n - 1); break;                               // Down
                    case 0xC9: sel = page > 1 ? (page - 2) * Page_size : sel; break;                // PgUp
                    case 0xD1: sel = page < pages ? page * Page_size : sel; break;                  // PgDn
                    case 0xC7: sel = 0; break;                                                      // Home
                    case 0xCF: sel = n - 1; break;                                                  // End
                    case (byte)'r': break;
                    case (byte)'a': this.channel = 'A'; break;
                    case (byte)'b': this.channel = 'B'; break;
                    case 0x0D:
                        if (item.Children == null)
                        {
                            refused = true;
                            break;
                        }
                        this.selected[this.selected.Count - 1] = sel;
                        this.path.Add(item);
                        this.selected.Add(0);
                        sel = 0;
                        break;
                    case 0x1B:
                        if (this.path.Count == 1)
                        {
                            refused = true;
                            break;
                        }
                        this.path.RemoveAt(this.path.Count - 1);
                        this.selected.RemoveAt(this.selected.Count - 1);
                        sel = this.selected[this.selected.Count - 1];
                        break;
                    case (byte)'e':
                        refused = item.Value < 0;
                        this.edit = !refused;
                        this.input = "";
                        break;
                    default:
                        refused = true;
                        break;
                }
                this.selected[this.selected.Count - 1] = sel;
            }

            if (refused)
                this.Send_Packet(C_Constants.DBG_TX_CHANNEL_FAIL, "FAIL: klávesa 0x" + key.ToString("X2") + " odmítnuta\r\n");
            this.Send_Packet(C_Constants.DBG_TX_CHANNEL_CONSOLE, this.Screen());
        }

        // Obrazovka: "uroven vybrana strana stran edit", titulek, polozky zobrazene strany
        private string Screen()
        {
            Item menu = this.path[this.path.Count - 1];
            int n = menu.Children.Count;
            int sel = this.selected[this.selected.Count - 1];
            int page = sel / Page_size + 1;
            int pages = (n + Page_size - 1) / Page_size;
            StringBuilder screen = new StringBuilder();

            screen.Append(this.path.Count + " " + (sel % Page_size) + " " + page + " " + pages + " " + (this.edit ? 1 : 0) + "\r\n");
            screen.Append(menu.Text + " (kanál " + this.channel + ")");
            for (int i = (page - 1) * Page_size; i < Math.Min(page * Page_size, n); i++)
            {
                Item item = menu.Children[i];
                screen.Append("\r\n" + (item.Id != null ? item.Id + " " : "") + item.Text);
                if (item.Value >= 0)
                    screen.Append(" = " + (this.edit && i == sel ? "[" + this.input + "_]" : item.Value.ToString()));
            }
            return screen.ToString();
        }

        private void Send_Control(byte symbol)
        {
            lock (this.tx_lock)
            {
                this.tx.Write(new byte[] { C_Constants.DF1_DLE, symbol }, 0, 2);
                this.tx.Flush();
            }
        }

        // MX paket: 0x01, delka, delka/kanal/sekvence, ~CRC-8 hlavicky, data, XOR dat
        private void Send_Packet(uint channel, string text)
        {
            byte[] payload = this.cp1250.GetBytes(text);
            int length = payload.Length + 1;
            byte[] packet = new byte[4 + length];
            byte[] message = new byte[C_Constants.DF1_MAX_BYTESTUFF_PACKET_SIZE];

            lock (this.tx_lock)
            {
                packet[0] = 0x01;
                packet[1] = (byte)length;
                packet[2] = (byte)((uint)((length >> 8) & 7) | (channel << 3) | (this.sq[channel] << 6));
                packet[3] = (byte)~this.mx.EvalCRC_08b(packet, 0, 3);
                Array.Copy(payload, 0, packet, 4, payload.Length);
                foreach (byte b in payload)
                    packet[4 + payload.Length] ^= b;
                this.sq[channel] = (this.sq[channel] + 1) & 3;

                for (int offset = 0; offset < packet.Length; offset += (int)C_Constants.DF1_MAX_DATA_SIZE)
                {
                    int size = Math.Min(packet.Length - offset, (int)C_Constants.DF1_MAX_DATA_SIZE);
                    byte[] chunk = new byte[size];
                    Array.Copy(packet, offset, chunk, 0, size);
                    uint count = this.frame.DF1_Create_Message(message, chunk, (uint)size, (uint)message.Length);
                    this.tx.Write(message, 0, (int)count);
                }
                this.tx.Flush();
            }
        }
    }
}
