// Modul pro obsluhu - otevření a zavření sériové linky, zjištění všech aktuálně dostupných sériových portů a čtení sériového portu


using System;
using System.Windows.Forms;

namespace Browser
{
    /// <summary>
    /// Wraps the Main_form serial port with open/close, port discovery, polled reception and send
    /// helpers; every failure is logged through the form's bug report instead of being rethrown.
    /// </summary>
    public class C_SerialPort
    {
        private Main_form main_form;

        private int count_ports;            // Celkový počet sériových portů
        private int prev_bytes_to_read;     // Minulý počet přijatých bytů z COM portu
        private int count_bytes_to_write;        // Počet odesílaných bytů z COM portu
        private int total_received_bytes;  // Celkový počet přijatých Byte z COM portu
        private int count_receive_bytes;    // Počet přijatých bytů v daném okamžiku
        private string selected_COM_port;   // Uživateli povolený sériový port pro připojení
        private bool lost_COM_port;                 // Ztráta COM linky
        /// <summary>
        /// Holds the IsOpen value seen on the previous poll, so the "port closed" message is shown
        /// once on the open-to-closed transition and not on every tick while the port stays closed.
        /// </summary>
        private bool serial_port_open_last_state;   // Zobrazení chybové zprávy s informací ztráty COM portu

        public int Count_ports
        {
          get { return this.count_ports; }
          set { this.count_ports = value; }
        }

        public int Prev_bytes_to_read
        {
          get { return this.prev_bytes_to_read; }
          set { this.prev_bytes_to_read = value; }
        }

        public int Count_bytes_to_write
        {
          get { return this.count_bytes_to_write; }
          set { this.count_bytes_to_write = value; }
        }

        public int Total_received_bytes
        {
          get { return this.total_received_bytes; }
          set { this.total_received_bytes = value; }
        }

        public int Count_receive_bytes
        {
          get { return this.count_receive_bytes; }
          set { this.count_receive_bytes = value; }
        }

        public string Selected_COM_port
        {
          get { return this.selected_COM_port; }
          set { this.selected_COM_port = value; }
        }

        public bool Lost_COM_port
        {
          get { return this.lost_COM_port; }
          set { this.lost_COM_port = value; }
        }

        public bool Serial_port_open_last_state
        {
          get { return this.serial_port_open_last_state; }
          set { this.serial_port_open_last_state = value; }
        }

        /// <summary>
        /// Both port arrays have fixed room for 32 names; a system with more ports would throw
        /// IndexOutOfRange in the filling loops below.
        /// </summary>
        public string[] all_COM_ports = new string[32]; // Globální pole se jmény všech sériových portů    
        public string[] finding_COM_ports = new string[32];  // Pole aktuálně nalezených portů při automatickém připojení

        /// <summary>
        /// Every call to Receive_Packet_from_COM_Port clears and overwrites this buffer, so callers
        /// must finish using its contents before the next receive.
        /// </summary>
        public byte[] received_bytes_COM = new byte[40960]; // Globální pole pro uložení všech přijímaných bytů z COM portu
        public byte[] buffer_write = new byte[1024];        // Globální pole pro uložení všech odesílaných bytů z COM portu

        public C_SerialPort(Main_form main_form)
        {
            this.main_form = main_form;

            // Inicializace počtu všech bytů čtených a odesílaných z COM1
            this.count_bytes_to_write = 0;
            this.total_received_bytes = 0;
            this.lost_COM_port = false;

        }

        // Funkce - otevření komunikační linky
        //
        public Boolean Open_COM_Port(string number_com, int baud_rate, int read_buffer_size, int write_buffer_size)
        {
            try
            {
                // Name, rate and buffer sizes have to be set before Open, because SerialPort does
                // not accept new buffer sizes on an open port.
                this.main_form.serial_port.PortName = number_com;            // Vstupní argument - vybraný COM port
                this.main_form.serial_port.BaudRate = baud_rate;
                this.main_form.serial_port.ReadBufferSize = read_buffer_size;
                this.main_form.serial_port.WriteBufferSize = write_buffer_size;

                this.main_form.serial_port.Open();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a port already in use or not yet ready after plug-in, is
                // logged and returned as false; nothing is thrown to the caller.
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                return false;
            }



        }


        // Funkce - zavření komunikační linky
        //
        public Boolean Close_COM_Port()
        {
            try
            {
                this.main_form.serial_port.Close();    // Zavření sériové komunikace na vybraném COM portu

                return true;
            }
            catch (Exception ex)
            {
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                return false;

            }

        }

        // Funkce - změna přenosové rychlosti (baud rate)
        //
        public void Change_Baud_Rate(int new_baud_rate)
        {
            string title = "COM manager";
            string text = "Error - handled exception - Out of range or Port is in a invalid state";

            try
            {
                // On an open port the new rate applies at once; an invalid value is reported to
                // the user in a message box and not returned.
                this.main_form.serial_port.BaudRate = new_baud_rate;     // Změna baud_rate
                 
            }
            catch (Exception ex)
            {
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }



        }

        // Funkce - dohledání dostupných sériových portů (jsou uloženy v all_COM_ports)
        //              + zjištění počtu dostupných portů do count_ports
        //
        public void Read_All_COM_Ports()
        {
            // Clearing Array
            for (int i = 0; i < 30; i++)
            {
                // Only the first 30 entries are reset, so slots 30 and 31 keep any older names;
                // "COMxx" only marks a slot as unused.
                this.all_COM_ports[i] = "COMxx";

            }

            int i2 = 0;                                             // Čítač dostupných sériových portů

            // Zjištění dostupných sériových portů (jsou uloženy v all_COM_ports)
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())     // Příkaz GetPortNames zjistí všechny dostupné COM porty v systému
            {
                this.all_COM_ports[i2] = s;     // Zápis každého nalezeného COM portu do globálního pole
                i2++;                           // Čítač počtu dotupných COM portů
            }

            // count_ports is the baseline Automatic_Connect_To_COM_Port compares against; a name
            // that is not among the first count_ports entries counts as new.
            this.count_ports = i2;            // Zápis celkového počtu dostupných COM portů
        }

        // Funkce - automatické připojení k nově připojenému sériovému portu
        //
        public void Automatic_Connect_To_COM_Port(int aut_baud_rate, int aut_read_buffer_size, int aut_write_buffer_size)
        {
            int i2;
            Boolean port_is_different;

            // Zjištění všech sériových portů
            // Zápis do finding_COM_ports
            for (int i = 0; i < 20; i++)
            {
                // Only 20 slots are reset, but later reads are bounded by i2, so stale entries
                // past the current count are never compared.
                this.finding_COM_ports[i] = "COMxx";
            }

            i2 = 0;
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())     // Příkaz GetPortNames zjistí všechny COM porty v systému
            {
                this.finding_COM_ports[i2] = s;     // Zápis každého COM portu do globálního pole
                i2++;
            }

            // If fewer ports appear now than in the baseline, the system list is still changing,
            // so the current list is read again after a short wait; the baseline stays, so a port
            // that appeared meanwhile still counts as new.
            if (i2 < Count_ports)       // Obšetření případu, kdy mi přijde notifikace o připojení dřív, než je port vůbec volný pro přístup
            {
                System.Threading.Thread.Sleep(100);     // Počkání na zpřístupnění COM portů
                i2 = 0;
                foreach (string s in System.IO.Ports.SerialPort.GetPortNames())     // Znovu projde sériové porty
                    this.finding_COM_ports[i2++] = s;
            }

            // Porovnaní vyhledaných COM portů se známými porty - pokud je nalezen nový COM port, připojí se k němu a skončí
            //
            {
                int i;

                // Připojí se na první nový COM port
                for (i = 0; i < i2; i++)
                    {
                        // A port is new only when its name matches none of the first Count_ports
                        // baseline names.
                        port_is_different = true;

                        for (int i3 = 0; i3 < this.Count_ports; i3++)
                        {
                            if (this.finding_COM_ports[i] == this.all_COM_ports[i3])
                            {
                                // Port je již známý
                                port_is_different = false;
                                break;
                            }
                        }

                        // V případě, že se nalezne nový port, připojí se k němu
                        if (port_is_different)
                        {
                            // The wait gives a freshly plugged-in USB adapter time to finish
                            // enumeration before Open; opening too early tends to fail.
                            System.Threading.Thread.Sleep(100);     // Po připojení do USB je potřeba vyčkat, než bude port připraven
                            this.Open_COM_Port(this.finding_COM_ports[i], aut_baud_rate, aut_read_buffer_size, aut_write_buffer_size);

                            // Only the first new port is tried, and the Open_COM_Port result is
                            // ignored, so a failed open is visible only in the bug report.
                            break;

                        }



                    }
            }
        }

        // Funkce - přijetí rámce z COM portu 
        // count_bytes_in_packet - minimální počet bytů ke čtení z COM portu
        // read_all_buffer - přečte se celý buffer, jinak jen zadaný počet
        //
        public Boolean Receive_Packet_from_COM_Port(int count_bytes_in_packet, Boolean read_all_buffer)
        {
            try
            {
                int i;
                int count1 = count_bytes_in_packet;  // Čtený počet Byte (zadaný v proměnné count_bytes_in_packet)

                // Kontrola, jestli je port otevřen
                if (main_form.serial_port.IsOpen == true)
                {
                    // Zjištění počtu bytů v příjmovém bufferu
                    this.count_receive_bytes = main_form.serial_port.BytesToRead;

                    // Nothing is read until at least count_bytes_in_packet bytes are waiting;
                    // false here means "not enough yet", not an error, and lost_COM_port stays
                    // false.
                    if (this.count_receive_bytes >= count1)
                    {
                        // Vymazání pole
                        Array.Clear(this.received_bytes_COM, 0, this.received_bytes_COM.Length);


                        // Čtení bytů do globálního pole
                        if (read_all_buffer)
                        {
                            // Reading is capped at the 40960-byte buffer, and the rest stays in
                            // the driver for the next poll; count_receive_bytes becomes the number
                            // read, which callers pass on as the data size.
                            if (this.count_receive_bytes > this.received_bytes_COM.Length)
                            {
                                this.count_receive_bytes = this.received_bytes_COM.Length;
                                // Čtení je omezeno velikostí pole received_bytes_COM
                                for (i = 0; i < this.received_bytes_COM.Length; i++)
                                {
                                    // Čtení rámce z COM portu
                                    this.received_bytes_COM[i] = Convert.ToByte(main_form.serial_port.ReadByte());
                                }
                            }
                            else
                            {
                                // Čtení přesně omezeno počtem Byte v bufferu
                                for (i = 0; i < this.count_receive_bytes; i++)
                                {
                                    // Čtení rámce z COM portu
                                    this.received_bytes_COM[i] = Convert.ToByte(main_form.serial_port.ReadByte());
                                }
                            }
                        }

                        else
                        {
                            // Čtení bytů v daném paketu
                            this.count_receive_bytes = count1;
                            for (i = 0; i < count1; i++)
                            {
                                // Čtení rámce z COM portu
                                this.received_bytes_COM[i] = Convert.ToByte(main_form.serial_port.ReadByte());
                            }
                        }

                        // Zvýšení celkového počtu přečtených bytů z COM portu
                        this.total_received_bytes = this.total_received_bytes + this.count_receive_bytes;

                        return true;
                    }
                    else
                    {
                        // Pokud není k načtení dostatek bytů na COM portu, funkce ihned končí
                        return false;
                    }
                }
                else
                {
                    // A closed port and an exception both set lost_COM_port; the poller treats
                    // that flag as a lost link, which is different from a quiet line.
                    this.lost_COM_port = true;
                    return false;
                }

            }
            catch (Exception ex)
            {
                this.lost_COM_port = true;
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                return false;
            }
        }

        // Funkce - odeslání dat na COM port
        //
        public Boolean Send_Packet_From_COM_Port(byte[] array_to_send, int send_offset, int data_length)
        {
            try
            {
                if (this.main_form.serial_port.IsOpen == true)
                {
                    // Write blocks until the data is in the driver's output buffer and can throw
                    // on a timeout or a removed device, which the catch below logs.
                    main_form.serial_port.Write(array_to_send, send_offset, data_length);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Drops bytes already received but not yet read; any partial frame in the driver buffer is
        /// lost.
        /// </summary>
        public Boolean Clear_Input_Buffer()
        {
            try
            {
                this.main_form.serial_port.DiscardInBuffer();
                return true;
            }
            catch (Exception ex)
            {

                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Polled from a timer, and from Send_Command while it waits. Each call either passes new
        /// bytes to the DF1 parser, reports a lost port, or counts one more quiet poll.
        /// </summary>
        public void Check_And_Process_New_Received_Bytes()
        {
            // Pokud je port otevřený
            if (this.main_form.serial_port.IsOpen == true)
            {
                // The open state is saved on every open poll, so a later closed poll can tell that
                // the port has just been lost.
                this.serial_port_open_last_state = this.main_form.serial_port.IsOpen;

                // Provedení pokusu o příjem bytů
                if (this.Receive_Packet_from_COM_Port(1, true))
                {
                    // Přijaté byty se projedou parserem 
                    this.main_form.C_DF1_DL_Mainform.DF1_Inactive_time = 0;//Resetování časovače pro inicializaci spojení                       
                    // The data-link timer is reset because bytes arrived, so the quiet-poll
                    // counter only counts polls in a row with no data.
                    this.main_form.C_DF1_DL_Mainform.Process_Rx(this.received_bytes_COM, Convert.ToUInt32(this.Count_receive_bytes));
                }
                else if (this.lost_COM_port)
                {
                    // The flag is cleared before the message box, so one failure is reported only
                    // once.
                    this.lost_COM_port = false;
                    this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
                    MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_38, this.main_form.C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {

                    // After 8 quiet polls in a row the counter exceeds 7 and the link is dropped.
                    // The time this covers depends on the interval of the polling timer.
                    this.main_form.C_DF1_DL_Mainform.DF1_Inactive_time++;

                    //Pokud se dlouho nic nepřijme, komunikace se ukončí
                    if(this.main_form.C_DF1_DL_Mainform.DF1_Inactive_time > 7)
                    {                            
                        // The port is closed here, so the next poll takes the closed branch;
                        // serial_port_open_last_state is cleared with it, so the lost link is
                        // reported once, without a "port closed" message after it.
                        this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
                        //Je potřeba zavřít port
                        if (this.main_form.serial_port.IsOpen)
                            this.Close_COM_Port();
                        this.serial_port_open_last_state = false;
                        

                        MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_38, this.main_form.C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                        

                }


            }
            else
            {
                if(this.serial_port_open_last_state == true)
                {
                    this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
                    MessageBox.Show(this.main_form.C_Language_Mainform.text_error_report_27, this.main_form.C_Language_Mainform.text_title_3, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                 

                // Saving false here stops the "port closed" message from repeating on later ticks.
                this.serial_port_open_last_state = this.main_form.serial_port.IsOpen;

            }


        }




    }
}
