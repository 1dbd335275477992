/*
 * Runs the PC side of a DF1-style link layer over the serial port. Incoming bytes are split into
 * frames and answered, and outgoing key commands are framed, sent and tracked until they are
 * acknowledged. Process_Rx is called by the serial poll and passes the bytes to the form's frame
 * parser, then acts on each result: an ACK frees the single send slot, a NAK resends the held
 * frame up to a limit, and a message is acknowledged and handed to the packet parser. Send_Command
 * waits up to five 200 ms polls for the slot, frames the channel plus the key into aux_buf and
 * starts a one-shot 400 ms ACK timer. The timer's handler either resends once during
 * synchronization or calls Recovery to free the slot. The slot is sender.State: 0 means ready and
 * any other value means a frame is waiting for its ACK.
 */
using System;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Windows.Forms;


namespace Browser
{
    public class C_DF1_DL
    {
        /// <summary>
        /// Only NONE is used in this class, as the starting value of Current_users_command.
        /// </summary>
        public enum users_command { PAGE_DOWN,PAGE_UP,PAGE_UP_EDIT_ENTER,ENTER,ESC,EDIT,REFRESH,HOME,HOME_ENTER,HOME_EDIT,END,END_ENTER,END_EDIT,UP,DOWN,NONE,NUMBER,ESC_EDIT,ENTER_EDIT};

        // Stavy odesilace (sender.State)
        public static class STATE
        {
            /// <summary>
            /// Only Send_Command compares State with READY, to find a free slot; the busy checks
            /// elsewhere use State &gt; 0, and a send sets State to 1.
            /// </summary>
            public const byte READY = 0;
        }

        /// <summary>
        /// The owning form, through which the frame parser, serial port, GUI log and bug report
        /// file are reached; it is also the ACK timer's SynchronizingObject.
        /// </summary>
        private Main_form main_form;

        /// <summary>
        /// A System.Timers.Timer whose DF1_Wait_To_ACK is handed to the form's UI thread, so it
        /// never runs at the same time as the receive poll or a send.
        /// </summary>
        public System.Timers.Timer ACK_Timer;
        //Potřeba k tomu, abych mohl měřit v DF1_DL dobu odezvy
        public System.Diagnostics.Stopwatch ack_stopwatch;
        public byte[] aux_buf;
        /// <summary>
        /// A pending control byte; Send_Control_Symbol sets it to zero only when it actually writes
        /// a symbol.
        /// </summary>
        private byte ctrl;
        public users_command Current_users_command;
        /// <summary>
        /// Controls whether ACK and NAK are sent in Send_Control_Symbol; only the constructor sets
        /// it, to true.
        /// </summary>
        private Boolean ack_enabled;
        private uint ct_cmd_out;
        private uint ct_req_out;
        private uint ct_recovery;
        /// <summary>
        /// Counts the frame errors the parser reports in Process_Rx.
        /// </summary>
        private uint ct_nak_out;
        /// <summary>
        /// The serial poll resets this after each successful read and increments it after each
        /// empty one; more than 7 empty polls in a row close the port.
        /// </summary>
        private uint DF1_inactive_time;  // DF1 nekomunikuje z relátkem
        private uint ct_cmd_in;
        /// <summary>
        /// Counts only NAKs received while Nak_count is still under DF1_MAX_NAK_COUNT, that is, the
        /// ones that led to a resend.
        /// </summary>
        private uint ct_nak_in;
        private uint ack_time;
        private uint ack_peak;
        private int awaited_count_ack;
        private Boolean first_ack_error;
        private long ack_elapsed_time;//doba mezi odesláním zprávy a přijetím ACK                      
        /// <summary>
        /// Counts timeout retries of the current frame; DF1_Wait_To_ACK allows one during
        /// synchronization, and both an ACK and Sender_End set it back to zero.
        /// </summary>
        private int count_repeat_last_users_command;

        /// <summary>
        /// Counts parser passes in Process_Rx that left bytes unconsumed, that is, reads that
        /// carried more than one frame's worth of data.
        /// </summary>
        public int size_bigger;

        /// <summary>
        /// The single send slot: its State, the held command bytes with their size and channel, the
        /// NAK count and the timeout. These are kept so that a NAK or an ACK timeout can rebuild
        /// the same frame.
        /// </summary>
        public S_DF1_Sender sender;
        public S_Current_Command current_command;
        /// <summary>
        /// Its Last field holds the last control symbol sent in answer to a message; that symbol is
        /// repeated when the parser reports a REQ frame.
        /// </summary>
        public S_DF1_Receiver_Status receiver;
        public S_Byte_Fifo_Ctrl fifo;

        public byte Ctrl
        {
          get { return this.ctrl; }
          set { this.ctrl = value; }
        }

        public uint Ct_cmd_out
        {
          get { return this.ct_cmd_out; }
          set { this.ct_cmd_out = value; }
        }

        public uint Ct_req_out
        {
          get { return this.ct_req_out; }
          set { this.ct_req_out = value; }
        }

        public uint Ct_recovery
        {
          get { return this.ct_recovery; }
          set { this.ct_recovery = value; }
        }

        public uint Ct_nak_out
        {
          get { return this.ct_nak_out; }
          set { this.ct_nak_out = value; }
        }

        public uint DF1_Inactive_time
        {
          get { return this.DF1_inactive_time; }
          set { this.DF1_inactive_time = value; }
        }

        public uint Ct_cmd_in
        {
          get { return this.ct_cmd_in; }
          set { this.ct_cmd_in = value; }
        }

        public uint Ct_nak_in
        {
          get { return this.ct_nak_in; }
          set { this.ct_nak_in = value; }
        }

        public uint Ack_time
        {
          get { return this.ack_time; }
          set { this.ack_time = value; }
        }

        public uint Ack_peak
        {
          get { return this.ack_peak; }
          set { this.ack_peak = value; }
        }

        public int Awaited_count_ack
        {
          get { return this.awaited_count_ack; }
          set { this.awaited_count_ack = value; }
        }

        public Boolean First_ack_error
        {
          get { return this.first_ack_error; }
          set { this.first_ack_error = value; }
        }

        public long Ack_elapsed_time
        {
          get { return this.ack_elapsed_time; }
          set { this.ack_elapsed_time = value; }
        }

        public int Count_repeat_last_users_command
        {
          get { return this.count_repeat_last_users_command; }
          set { this.count_repeat_last_users_command = value; }
        }

        public C_DF1_DL(Main_form main_form)
        {
            // main_form must be stored before Init_ACK_Timer runs, because the timer uses the form
            // as its SynchronizingObject.
            this.main_form = main_form;

            // The largest framed message; the same value is passed to DF1_Create_Message as the
            // output limit.
            this.aux_buf = new Byte[C_Constants.DF1_MAX_BYTESTUFF_PACKET_SIZE];
            this.fifo = new S_Byte_Fifo_Ctrl();
            this.sender = new S_DF1_Sender();
            
            // A placeholder, so that Sender_End has an array to clear before any command is sent;
            // Send_Command later replaces it with a reference to the caller's command array.
            this.sender.data = new byte[512];
            this.ack_stopwatch = new System.Diagnostics.Stopwatch();

            this.Current_users_command = users_command.NONE;
            this.count_repeat_last_users_command = 0;
            // Zpravy jednotky se potvrzuji od startu
            this.ack_enabled = true;
            this.Init_ACK_Timer();


        }

        //-----------------------------------------------------
        public void Process_Rx(byte[] data, uint size)
        {

            // Handles one read of size bytes from the serial poll. size must not exceed
            // data.Length, because the copy of the remaining bytes reads from data at positions
            // below the original size.
            uint used_size = 0;
            S_MEM Message;
            uint mem_ptr;
            // ARR is a working copy that the parser always reads from index 0; after each pass,
            // the unconsumed tail of data is moved to its start.
            byte[] ARR = new byte[data.Length];
            Array.Copy(data, ARR, data.Length);
            
            mem_ptr = 0;

            Message = new S_MEM();
            // A new 4096-byte buffer is made on each call; Get_Frame copies a completed message
            // frame into it.
            Message.data = new byte[4096];

            // Counts calls to Process_Rx.
            this.main_form.C_MX_packet_Mainform.count_process_rx++;

            // On each pass the frame parser consumes part of the bytes, and then the code acts on
            // parser_result for that pass, so a read that contains several frames is handled one
            // frame at a time.
            while (size > 0)
            {
                used_size = this.main_form.C_DF1_Frame_Mainform.Add_To_Frame_Parser(ARR, size);
                // Example: with size 10, the parser takes 6; size becomes 4, mem_ptr becomes 6,
                // data bytes 6 to 9 are copied to ARR positions 0 to 3 for the next pass, and
                // size_bigger is counted once.
                size = size - used_size;
                mem_ptr = mem_ptr + used_size;
                // Clearing before copying means that no bytes from the previous pass remain after
                // the new tail.
                Array.Clear(ARR, 0, ARR.Length);
                Array.Copy(data, mem_ptr, ARR, 0, size);
                if (size > 0)
                    this.size_bigger++;


                // Result types that are not listed fall to default and are ignored.
                switch (this.main_form.C_DF1_Frame_Mainform.parser_result.Type)
                {
                    case C_DF1_Frame.DF1_Types.DF1_TYPE_ACK:
                        {
                            // Only a busy slot is ended; an ACK that arrives with nothing
                            // outstanding just resets the counters and stops the stopwatch and
                            // timer.
                            if (this.sender.State > 0)
                            {
                                this.Sender_End();
                            }
                            this.sender.Nak_count = 0;
                            this.count_repeat_last_users_command = 0;
                           
                            // The stopwatch is stopped before it is read, so Ack_elapsed_time
                            // keeps the time from the last Restart, in Send_Command or in a
                            // resend, up to this ACK.
                            this.ack_stopwatch.Stop();

                            //Získání času uplynulého od žádosti o výměnu dat (odeslání packetu)
                            this.ack_elapsed_time = this.ack_stopwatch.ElapsedMilliseconds;
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("Unit -> PC - DF1_TYPE_ACK - " + this.ack_elapsed_time.ToString() + " ms");

                            // Sender_End already stops the timer for a busy slot; this call covers
                            // an ACK that arrives when the slot is already free.
                            this.ACK_Timer.Stop();                            


                            break;

                        }
                    case C_DF1_Frame.DF1_Types.DF1_TYPE_REQ:
                        {

                            // A request is answered by repeating the symbol stored in
                            // receiver.Last. If that value is DF1_CTRL_UNKNOWN,
                            // Send_Control_Symbol sends nothing, and once Enq_count reaches its
                            // limit nothing is sent either.
                            if (this.sender.Enq_count < C_Constants.DF1_MAX_ENQ_COUNT)
                            {
                                this.Send_Control_Symbol(this.receiver.Last);
                                this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("Unit -> PC - DF1_TYPE_REQ");
                            }
                            break;
                        }
                    case C_DF1_Frame.DF1_Types.DF1_TYPE_NAK:
                        {

                            // Below the limit, the held frame is resent; at the limit, Recovery
                            // frees the slot instead. Recovery does not clear Nak_count, but the
                            // next Send_Command that finds the slot ready sets it to zero.
                            if (this.sender.Nak_count < C_Constants.DF1_MAX_NAK_COUNT)
                            {
                                this.sender.Nak_count++;
                                this.ct_nak_in++;

                                // The NAKed frame still holds the sender, so it is resent without
                                // waiting for an ACK of its own.
                                if (this.sender.State > 0) //Pokud byl poslán nějaký příkaz v minulosti
                                    this.Send_Current(false);

                            }
                            else
                            {
                                this.Recovery();
                            }

                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("Unit -> PC - DF1_TYPE_NAK");
                            break;

                        }
                    case C_DF1_Frame.DF1_Types.DF1_TYPE_MESSAGE:
                        {
                            
                            // Get_Frame copies the completed frame into Message. The ACK is
                            // recorded and sent before Packet_Parser runs, so the acknowledgment
                            // does not wait on how the payload is handled.
                            this.main_form.C_DF1_Frame_Mainform.Get_Frame(ref Message);
                            this.ct_cmd_in++;
                            // Stored so that a later REQ repeats this ACK.
                            this.receiver.Last = C_Constants.DF1_CTRL_ACK;
                            this.Send_Control_Symbol(C_Constants.DF1_CTRL_ACK);
                            
                            
                            this.main_form.C_MX_packet_Mainform.Packet_Parser(Message.data, Message.Size);



                            break;
                        }
                    case C_DF1_Frame.DF1_Types.DF1_TYPE_ERROR:
                        {
                            // The error is only counted and reported; nothing is sent back to the
                            // unit.
                            this.ct_nak_out++;

                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("Unit -> PC - DF1_TYPE_FRAME_ERROR");
                            break;
                                    
                        }
                    default:
                        break;


                }

            }

        }

        /// <summary>
        /// Sends a two-byte control sequence, DLE followed by the wire byte for the internal
        /// DF1_CTRL_* code given.
        /// </summary>
        public void Send_Control_Symbol(byte type)
        {
            byte[] data = new byte[2];

            data[0] = C_Constants.DF1_DLE;
            switch (type)
            {
  
	            // NAK and ACK are sent only when ack_enabled is true (set in the constructor); ENQ
	            // is always sent.
	            case C_Constants.DF1_CTRL_NAK:
                    if (!this.ack_enabled)
		                    return;
		                data[1] = C_Constants.DF1_NAK;
		                break;
	            case C_Constants.DF1_CTRL_ACK:
                    if (!this.ack_enabled)
		                    return;
		                data[1] = C_Constants.DF1_ACK;
		                break;
	            case C_Constants.DF1_CTRL_ENQ:
		                data[1] = C_Constants.DF1_ENQ;
		                break;
 
	            // DF1_CTRL_UNKNOWN means no control symbol is pending; any type not handled here
	            // still sends DLE followed by a zero byte.
	            case C_Constants.DF1_CTRL_UNKNOWN:
		                return;

            }
            // The early returns leave ctrl unchanged; it is cleared only on the path that writes a
            // symbol.
            this.ctrl = 0x0;

            // A failed write, including one on a closed port, goes to the GUI's
            // communication-error handling.
            if (!this.main_form.C_SerialPort_Mainform.Send_Packet_From_COM_Port(data, 0, data.Length))
            {
                this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
            }
        }

        /// <summary>
        /// Frames and sends one key command on a channel if the send slot becomes free within about
        /// one second. Returns true once the ACK timer has been started, and false when the slot
        /// stayed busy, the key is not allowed, framing produced nothing, the port is closed or an
        /// exception was caught.
        /// </summary>
        public Boolean Send_Command(byte[] cmd, uint size, byte channel)
        {

            Boolean code;

            Boolean not_allowed_command = false;

            uint res;
            int wait_count = 0;

            // ARR holds the channel byte followed by the command; only size + 1 bytes of it are
            // passed to the framer.
            byte[] ARR = new byte[size + 8];

            ARR[0] = channel;
            Array.Copy(cmd, 0, ARR, 1, size);

            // The busy wait polls the port directly, so an ACK that arrives now goes through
            // Process_Rx and frees the slot. The form's receive timer is turned off while this
            // loop does the polling. At most 5 × 200 ms = 1000 ms pass before the wait gives up.
            while ((this.sender.State > 0) && (wait_count < 5))
            {
                //Vypnutí timeru
                if (this.main_form.timer_receive_serial_port.Enabled)
                    this.main_form.timer_receive_serial_port.Enabled = false;

                Thread.Sleep(200);
                this.main_form.C_SerialPort_Mainform.Check_And_Process_New_Received_Bytes();


                wait_count++;
            }

            // Any wait is logged in ms; for example, 3 loops report 600 ms. The receive timer is
            // turned back on only if the port is still open.
            if (wait_count > 0)
            {

                this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("ACK WATING TIME WAS " + Convert.ToString(200 * wait_count) + " ms");

                if (wait_count >= 5)
                    this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("ACK WASN'T RECEIVED - WATING TIME IS UP");

                //Opětovné zapnutí timeru
                if ((!this.main_form.timer_receive_serial_port.Enabled) && (this.main_form.serial_port.IsOpen))
                    this.main_form.timer_receive_serial_port.Enabled = true;
            }
            // If the slot is still busy after the wait, the command is refused below and the held
            // frame is left untouched.
            if (this.sender.State == STATE.READY)
            {
                // Nak_count starts again for the new frame. The size, data reference and channel
                // are stored before the key is checked, so that Send_Current can rebuild the same
                // frame on a NAK or timeout.
                this.sender.Nak_count = 0;
                this.sender.Size = size;
                this.sender.data = cmd;
                this.sender.Channel = channel;


                // ARR[1] is the first command byte. The listed codes are logged as named keys; any
                // other byte is refused unless it is a digit. If size is 0, ARR[1] stays 0 and the
                // command is refused.
                switch (ARR[1])
                {
                    case 13:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - ENTER");
                            break;
                        }
                    case 27:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - ESC");
                            break;
                        }
                    case 97:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - CHANGE CHANNEL A");
                            break;
                        }
                    case 98:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - CHANGE CHANNEL B");
                            break;
                        }
                    case 101:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - EDIT");
                            break;
                        }
                    case 114:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - REFRESH");
                            break;
                        }
                    case 199:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - HOME");
                            break;
                        }
                    case 200:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - UP");
                            break;
                        }
                    case 201:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - PAGE UP");
                            break;
                        }
                    case 207:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - END");
                            break;
                        }
                    case 208:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - DOWN");
                            break;
                        }
                    case 209:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - PAGE DOWN");
                            break;
                        }
                    default:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - UNKNOWN CHAR");
                            not_allowed_command = true;
                            break;
                        }
                }

                // Digits '0' to '9' (bytes 48 to 57) are allowed and logged as numbers; for
                // example, byte 53 logs "Number: 5".
                if ((ARR[1] < 58) && (ARR[1] > 47))
                {
                    not_allowed_command = false;
                    this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - Number: " + Convert.ToString(ARR[1] - 48));
                }

                code = false;

                try
                {   
                    if (!not_allowed_command == true)
                    {

                        // DF1_Create_Message frames size + 1 bytes (the channel plus the command)
                        // into aux_buf, limited to DF1_MAX_BYTESTUFF_PACKET_SIZE, and returns the
                        // framed length. A result of 0 makes the call return false with the slot
                        // still ready.
                        res = this.main_form.C_DF1_Frame_Mainform.DF1_Create_Message(this.aux_buf, ARR, size + 1, C_Constants.DF1_MAX_BYTESTUFF_PACKET_SIZE);
                        //aux_buf obsahuje odesílaný packet komplet

                        if (res > 0)
                        {
                            if (this.main_form.serial_port.IsOpen == true)
                            {
                                // The sender is busy only from a real send, which starts the ACK
                                // timer that ends it; a rejected command or a closed port leaves
                                // it free.
                                this.sender.State = 1;

                                // If the write fails, the error handler runs, but the stopwatch
                                // and timer are still started and true is returned, so the
                                // outstanding frame is later handled by DF1_Wait_To_ACK.
                                if (!this.main_form.C_SerialPort_Mainform.Send_Packet_From_COM_Port(this.aux_buf, 0, (int)res))
                                {
                                    this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
                                }


                                // Restart sets the stopwatch to zero and starts it; Process_Rx
                                // stops it on the ACK to measure the response time.
                                this.ack_stopwatch.Restart();
                                this.ACK_Timer.Start();

                                code = true;

                            }

                        }
                        else
                            return false;

                    }
                    else
                        return false;

                    return code;


                }

                catch (Exception ex)
                {
                    // Any exception is written to the bug report, and the command counts as not
                    // sent.
                    this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());

                    return false;

                }

            }
            else
            {


                // The refused key is cmd[0], the same byte as ARR[1] checked above.
                switch (cmd[0])
                {
                    case 13:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - ENTER WASN'T SENT");
                            break;
                        }
                    case 27:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - ESC WASN'T SENT");
                            break;
                        }
                    case 97:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - CHANGE CHANNEL A");
                            break;
                        }
                    case 98:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - CHANGE CHANNEL B");
                            break;
                        }
                    case 101:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - EDIT WASN'T SENT");
                            break;
                        }
                    case 114:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - REFRESH WASN'T SENT");
                            break;
                        }
                    case 199:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - HOME WASN'T SENT");
                            break;
                        }
                    case 200:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - UP WASN'T SENT");
                            break;
                        }
                    case 201:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - PAGE UP WASN'T SENT");
                            break;
                        }
                    case 207:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -x-> Unit - END");
                            break;
                        }
                    case 208:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - DOWN WASN'T SENT");
                            break;
                        }
                    case 209:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -X-> Unit - PAGE DOWN WASN'T SENT");
                            break;
                        }

                    default:
                        {
                            this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -x-> Unit - UNKNOWN CHAR");
                            break;
                        }
                }



                // A refused command is only logged; it is not queued or retried here.
                return false;
            }

        }

        /// <summary>
        /// Same framing and checks as Send_Command, but it takes over the sender slot at once with
        /// no wait. It is used for NAK and timeout retries while the frame being resent still holds
        /// the slot, so the NAK count of that frame is kept.
        /// </summary>
        public Boolean Resend_Command_Without_Waiting_To_ACK(byte[] cmd, uint size, byte channel)
        {


            // Unlike Send_Command, there is no busy wait and no Nak_count reset; ARR gets the same
            // channel-plus-command layout.
            Boolean code;
            Boolean not_allowed_command = false;
            uint res;

            byte[] ARR = new byte[size + 10];

            ARR[0] = channel;
            Array.Copy(cmd, 0, ARR, 1, size);


            // Send_Current passes sender.data, Size and Channel as the arguments, so on a retry
            // these assignments leave the held frame unchanged.
            this.sender.Size = size;
            this.sender.data = cmd;
            this.sender.Channel = channel;
            this.sender.State = 1;


            switch (ARR[1])
            {
                case 13:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND ENTER");
                        break;
                    }
                case 27:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND ESC");
                        break;
                    }
                case 97:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND CHANGE CHANNEL A");
                        break;
                    }
                case 98:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND CHANGE CHANNEL B");
                        break;
                    }
                case 101:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND EDIT");
                        break;
                    }
                case 114:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND REFRESH");
                        break;
                    }
                case 199:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND HOME");
                        break;
                    }
                case 200:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND UP");
                        break;
                    }
                case 201:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND PAGE UP");
                        break;
                    }
                case 207:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND END");
                        break;
                    }
                case 208:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND DOWN");
                        break;
                    }
                case 209:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND PAGE DOWN");
                        break;
                    }
                default:
                    {
                        this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - RESEND UNKNOWN CHAR");
                        not_allowed_command = true;
                        break;
                    }
            }

            if ((ARR[1] < 58) && (ARR[1] > 47))
            {
                not_allowed_command = false;
                this.main_form.C_GUI_Mainform.Write_Report_To_TextBox("PC -> Unit - Number: " + Convert.ToString(ARR[1] - 48));
            }

            code = false;

            try
            {
                if (!not_allowed_command == true)
                {

                    res = this.main_form.C_DF1_Frame_Mainform.DF1_Create_Message(this.aux_buf, ARR, size + 1, C_Constants.DF1_MAX_BYTESTUFF_PACKET_SIZE);
                    //aux_buf obsahuje odesílaný packet komplet

                    if (res > 0)
                    {
                        if (this.main_form.serial_port.IsOpen == true)
                        {
                            if (!this.main_form.C_SerialPort_Mainform.Send_Packet_From_COM_Port(this.aux_buf, 0, (int)res))
                            {
                                this.main_form.C_GUI_Mainform.Action_After_Communication_Error();
                            }

                            // Restarting the stopwatch means that the ACK time logged later is
                            // measured from this resend, not from the first send.
                            this.ack_stopwatch.Restart();
                            // The one-shot timer is started again, so each resend gets its own 400
                            // ms wait.
                            this.ACK_Timer.Start();

                            code = true;

                        }



                    }
                    else
                        return false;

                }
                else
                    return false;

                return code;


            }

            catch (Exception ex)
            {
                this.main_form.C_Files_Mainform.Add_Bug_Report_Without_StackTrace(true, true, ex.ToString());

                return false;
            }




        }


        /// <summary>
        /// Rebuilds and sends the held frame from sender.data, Size and Channel. Process_Rx on a
        /// NAK and DF1_Wait_To_ACK on a timeout both pass false; with true, Send_Command would find
        /// the slot still held by this frame and wait before refusing it.
        /// </summary>
        public void Send_Current(Boolean wait_to_ack)
        {
            // Timeout is set on every call; nothing in this class reads it.
            this.sender.Timeout = C_Constants.DF1_DL_SENDER_ACK_TO;
                
            if (wait_to_ack)
            {
                this.Send_Command(this.sender.data, this.sender.Size, this.sender.Channel);
            }
            else
            {
                this.Resend_Command_Without_Waiting_To_ACK(this.sender.data, this.sender.Size, this.sender.Channel);
            }
            
        }

        /// <summary>
        /// Frees the send slot: State goes back to READY, the size and the timeout-retry count go
        /// to zero, the ACK timer stops, and the held bytes are cleared in place in whatever array
        /// sender.data refers to.
        /// </summary>
        public void Sender_End()
        {
            this.sender.State = STATE.READY;
            this.sender.Size = 0;
            this.count_repeat_last_users_command = 0;
            this.ACK_Timer.Stop();
            Array.Clear(this.sender.data, 0, this.sender.data.Length);


        }

        /// <summary>
        /// Frees the slot as Sender_End does and counts the event; it is used when NAK retries run
        /// out or when the ACK timer gives up.
        /// </summary>
        public void Recovery()
        {

            this.Sender_End();
            this.ct_recovery++;
        }

        /// <summary>
        /// Resets the error and timing statistics, including the frame parser's Garbage count;
        /// ct_cmd_out, ct_cmd_in and the inactivity count are left as they are.
        /// </summary>
        public void Clear_Errors()
        {
            this.ct_req_out = 0;
            this.ct_recovery = 0;
            this.ct_nak_out = 0;
            this.ct_nak_in = 0;
            this.main_form.C_DF1_Frame_Mainform.Garbage = 0;
            this.ack_time = 0;
            this.ack_peak = 0;
        }

        private void Init_ACK_Timer()
        {
            this.ACK_Timer = new System.Timers.Timer();
            // 400 ms is the wait for an ACK after each send or resend.
            this.ACK_Timer.Interval = 400;
            
            //Deklarace funkce, která se volá po X ms
            this.ACK_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.DF1_Wait_To_ACK);
            // With AutoReset false the timer fires once per Start, so Send_Command or the resend
            // must start it again for each frame.
            this.ACK_Timer.AutoReset = false;
            // Elapsed is handed to the form's thread, where reception and sending run too.
            this.ACK_Timer.SynchronizingObject = this.main_form;

            
        }

        /// <summary>
        /// Runs on the UI thread. During synchronization the frame is resent once, and a second
        /// timeout ends it through Recovery. Outside synchronization the first timeout ends it.
        /// </summary>
        private void DF1_Wait_To_ACK(object source, System.Timers.ElapsedEventArgs e)
        {

            // Example during synchronization: the first timeout finds the count at 0, raises it to
            // 1 and resends, which starts the timer again. If that also times out, the count is 1
            // and Recovery frees the slot, and Sender_End sets the count back to 0.
            if (this.main_form.C_GUI_Mainform.Request_to_synchronization)
            {
                // The handler works on the form's C_DF1_DL_Mainform instance rather than on this.
                if (this.main_form.C_DF1_DL_Mainform.Count_repeat_last_users_command < 1)
                {
                    this.main_form.C_DF1_DL_Mainform.Count_repeat_last_users_command++;

                    //Odeslat znovu
                    this.main_form.C_DF1_DL_Mainform.Send_Current(false);                    
                }
                else//Nepovedlo se synchronizovat - konec komunikace
                {

                    this.main_form.C_DF1_DL_Mainform.Recovery();

                }
            }
            else
            {
                this.main_form.C_DF1_DL_Mainform.Recovery();

            }            
        }


    }
}
