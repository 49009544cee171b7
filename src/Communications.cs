/*
 * Sends one framed command at a time over a serial port at 1200 baud with odd parity, and collects
 * the matching reply. create_string_from_command builds the frame from 0xFF preambles, a
 * delimiter, a short or long address, the command, a length, data and an XOR check byte, then
 * raises RTS and writes it. rts_timer drops RTS after the estimated transmit time and starts
 * reply_timer. Incoming bytes reach comPort_DataReceived and pass one at a time through the
 * decode_hart2 state machine, which fills hart_rx_data, hart_command and no_of_bytes. A frame with
 * a matching check byte sets got_hart_data and stops reply_timer; if reply_timer fires first,
 * rx_timeout is set instead.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Drives one request/reply exchange at a time: builds a framed command, keys RTS for the
    /// transmit time, then waits on reply_timer for a reply decoded byte by byte into hart_rx_data.
    /// </summary>
    class Communications
    {
        /// <summary>
        /// Set up in the constructor for 1200 baud, 8 data bits, odd parity and one stop bit;
        /// OpenPort applies the same settings again after opening.
        /// </summary>
        public SerialPort comPort = new SerialPort();
        byte _Device_polling_address;
        private bool _rx_timeout;
        bool _got_hart_data;
        /// <summary>
        /// Started by rts_timer_elapsed once sending ends. create_string_from_command sets its
        /// interval to 2000 ms before each send, so 800 only applies until the first command.
        /// </summary>
        System.Timers.Timer reply_timer = new System.Timers.Timer(800);
        /// <summary>
        /// Its interval is recomputed for each frame from the byte count; when it fires, RTS is
        /// released and the reply wait begins.
        /// </summary>
        System.Timers.Timer rts_timer = new System.Timers.Timer(100);

        /// <summary>
        /// With 1, long-address frames put _Device_type[0], with bit 0x80 set, in the first address
        /// byte; any other value uses the low six bits of the polling address instead.
        /// </summary>
        int master = 1;
        byte[] _Device_type = new byte[2];
        byte[] _Device_id = new byte[3];

        /// <summary>
        /// Milliseconds added to the computed transmit time before RTS is dropped.
        /// </summary>
        int carrier_on_delay = 0;
        /// <summary>
        /// Current state of decode_hart2. It and the decoder fields below persist between calls, so
        /// a reply split across several DataReceived events still decodes as one frame.
        /// </summary>
        int hart_decode_mode = 0;

        byte delimiter = 0;
        byte check_byte = 0;
        int address_count = 0;
        byte expansion_bytes = 0;
        byte _hart_command;
        byte _no_of_bytes;
        byte hart_byte_count = 0;
        byte byte_count = 0;

        // Buffers
        byte[] hart_rx_data = new byte[300];
        public string _portName = "Com1";

        public Communications()
        {
            //define default values for comPort
            comPort.PortName = _portName;
            comPort.BaudRate = 1200;
            comPort.Parity = Parity.Odd;
            comPort.StopBits = StopBits.One;
            comPort.DataBits = 8;
            comPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(comPort_DataReceived);
            this.reply_timer.Elapsed += new ElapsedEventHandler(reply_timer_elapsed);
            this.rts_timer.Elapsed += new ElapsedEventHandler(rts_timer_elapsed);

            got_hart_data = false;
            rx_timeout = false;

        }

        public void set_com_port(string comport)
        {
            this.comPort.PortName = comport;
        }

        public byte[] Device_type
        {
            get { return _Device_type; }
            set { _Device_type = value; }
        }

        /// <summary>
        /// Holds only the data bytes of the last reply, starting at index 0; the command and the
        /// count are in hart_command and no_of_bytes. The array itself is returned, not a copy.
        /// </summary>
        public byte[] Hart_rx_data
        {
            get { return hart_rx_data; }
        }

        public byte[] Device_id
        {
            get { return _Device_id; }
            set { _Device_id = value; }
        }

        public byte Device_polling_address
        {
            get { return _Device_polling_address; }
            set { _Device_polling_address = value; }
        }

        public bool rx_timeout
        {
            get { return _rx_timeout; }
            set { _rx_timeout = value; }
        }

        public bool got_hart_data
        {
            get { return _got_hart_data; }
            set { _got_hart_data = value; }
        }

        public byte hart_command
        {
            get { return _hart_command; }
            set { _hart_command = value; }
        }

        public byte no_of_bytes
        {
            get { return _no_of_bytes; }
            set { _no_of_bytes = value; }
        }

        /// <summary>
        /// Feeds every waiting byte into decode_hart2 in arrival order. A completed frame with a
        /// matching check byte sets got_hart_data and stops reply_timer, so rx_timeout is not
        /// raised.
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] rx_buffer = new byte[2];
            while (comPort.BytesToRead > 0)
            {
                comPort.Read(rx_buffer, 0, 1);
                if (decode_hart2(rx_buffer[0]))
                {
                    got_hart_data = true;
                    reply_timer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns true when the port could not be opened, and then nothing is sent. Example with a
        /// short address and len 0: bytes 0-4 are 0xFF, byte 5 is delimiter 0x02, 6 the address, 7
        /// the command, 8 the length 0 and 9 the check byte, so ptr is 10.
        /// </summary>
        public bool create_string_from_command(byte command, byte[] data, int len, string addressing_mode)
        {
            byte[] hart_command_string = new byte[200];
            int ptr = 0;
            byte chksum = 0;
            int first_address_byte = 0;

            int max_preamble = 5;
            bool port_timeout = false;

            // Stops a reply wait left over from an earlier command, so it does not fire during
            // this exchange.
            if (reply_timer.Enabled)
                reply_timer.Enabled = false;

            reply_timer.Interval = 2000;

            System.Array.Clear(hart_command_string, 0, 100);

            for (int a = 0; a < max_preamble; a++)
                hart_command_string[a] = 0xff;

            // The check byte covers the delimiter onward and never the preambles; from here on
            // max_preamble is reused as the write index.
            int delim_ptr = max_preamble;

            if (addressing_mode == "Short")
            {
                // Short frame: delimiter 0x02, then one address byte, which is the polling address
                // with master bit 0x80 set; address 3 gives 0x83.
                hart_command_string[max_preamble++] = 0x02;
                hart_command_string[max_preamble] = Device_polling_address;
                hart_command_string[max_preamble] |= 0x80;
                max_preamble++;
            }
            else
            {
                // Long frame: delimiter 0x82, then five address bytes.
                hart_command_string[max_preamble++] = 0x82;
                if (master == 1)
                {
                    // Sets bit 0x80 in the stored _Device_type array itself, so the bit stays set
                    // for later calls and for readers of Device_type.
                    _Device_type[0] |= 0x80;
                    first_address_byte = _Device_type[0];
                }
                else
                    first_address_byte = Device_polling_address & 0x3f;
                hart_command_string[max_preamble++] = (byte)first_address_byte;
                hart_command_string[max_preamble++] = _Device_type[1];
                hart_command_string[max_preamble++] = _Device_id[0];
                hart_command_string[max_preamble++] = _Device_id[1];
                hart_command_string[max_preamble++] = _Device_id[2];
            }

            hart_command_string[max_preamble++] = command;

            hart_command_string[max_preamble++] = (byte)len;

            // data must hold at least len bytes. The length byte written above carries only the
            // low 8 bits of len.
            if (len > 0)
            {
                for (int i = 0; i < len; i++)
                    hart_command_string[i + max_preamble] = data[i];

                max_preamble += len;
            }

            // max_preamble points one past the last byte written. Stepping back gives the
            // inclusive end index that create_checksum_from_array expects, and the post-increment
            // restores it for the check byte.
            max_preamble--;
            chksum = create_checksum_from_array(hart_command_string, delim_ptr, max_preamble++);

            hart_command_string[max_preamble++] = chksum;

            ptr = max_preamble;

            // OpenPort returns false on success, so the 500 ms pause follows a successful open,
            // while a failure sets port_timeout and skips sending.
            if (!(comPort.IsOpen))
            {
                if (!OpenPort())
                    System.Threading.Thread.Sleep(500);
                else
                    port_timeout = true;

            }


            if (!port_timeout)
            {
                // Drains stale input and restarts the decoder so leftover bytes, or a reply cut off
                // mid-frame, cannot be decoded as the reply to this command.
                while (comPort.BytesToRead > 0)
                    comPort.ReadByte();

                hart_decode_mode = 0;
                rx_timeout = false;
                got_hart_data = false;


                // 9.2 ms per byte is about one 11-bit character (start, 8 data, parity, stop) at
                // 1200 baud; the 10-byte short frame gives 92 ms.
                float TX_TIME = ptr * 9.2f + carrier_on_delay;

                rts_timer.Interval = (int)TX_TIME;

                comPort.RtsEnable = true;

                System.Threading.Thread.Sleep(5); //carrier on required delay before sending data

                // Started before Write, so the transmit estimate counts from the start of sending
                // rather than from when Write returns.
                rts_timer.Enabled = true;

                comPort.Write(hart_command_string, 0, ptr);

            }
            return port_timeout;
        }

        /// <summary>
        /// Ends the transmit window: RTS is released so the line can carry the reply, and the reply
        /// wait starts.
        /// </summary>
        private void rts_timer_elapsed(System.Object source, ElapsedEventArgs e)
        {
            comPort.RtsEnable = false;
            comPort.DtrEnable = true;
            rts_timer.Enabled = false;
            reply_timer.Enabled = true;
        }

        /// <summary>
        /// If a reply has already been decoded, rx_timeout stays false; otherwise the exchange is
        /// marked as timed out.
        /// </summary>
        private void reply_timer_elapsed(System.Object source, ElapsedEventArgs e)
        {
            reply_timer.Enabled = false;

            if (got_hart_data == false)
                rx_timeout = true;
        }


        /// <summary>
        /// Consumes one received byte and returns true only on the byte that completes a frame with
        /// a matching check byte. State 0 waits for a 0xFF preamble. State 1 skips further 0xFF
        /// bytes and accepts only delimiter 0x06 (one address byte, state 2) or 0x86 (five address
        /// bytes, state 3). State 4 takes an expansion byte, 5 the command, 6 the byte count, 7 the
        /// data and 8 the check byte.
        /// </summary>
        public bool decode_hart2(byte data)
        {

            bool got_packet = false;
            switch (hart_decode_mode)
            {
                case 0:
                    if (data == 0xff)
                        hart_decode_mode = 1;
                    break;
                case 1:
                    if (data != 0xff)
                    {
                        if ((data == 0x06) || (data == 0x86))
                        {
                            delimiter = data;
                            check_byte = 0;
                            check_byte ^= data;
                            if ((delimiter & 0x80) == 0x80)
                            {
                                address_count = 0;
                                hart_decode_mode = 3;
                            }
                            else
                                hart_decode_mode = 2;

                            // Bits 5 and 6 give the expansion byte count. Both accepted delimiters
                            // have them clear, so state 4 is skipped.
                            expansion_bytes = (byte)((delimiter & 0x60) / 32);
                        }
                        else
                        {
                            hart_decode_mode = 0;
                        }
                    }
                    break;
                case 2:
                    check_byte ^= data;
                    if (expansion_bytes == 1)
                        hart_decode_mode = 4;
                    else
                        hart_decode_mode = 5;

                    break;
                case 3:
                    check_byte ^= data;
                    // Because of the post-increment, address_count reads 0 to 4 across the five
                    // long-address bytes, so only the fifth byte moves the decoder on.
                    if (address_count++ >= 4)
                    {
                        if (expansion_bytes == 1)
                            hart_decode_mode = 4;
                        else
                            hart_decode_mode = 5;
                    }
                    break;
                case 4:
                    hart_decode_mode = 5;
                    check_byte ^= data;
                    break;
                case 5:
                    hart_command = data;
                    check_byte ^= data;
                    hart_decode_mode = 6;
                    break;
                case 6:
                    no_of_bytes = data;
                    hart_byte_count = data;
                    check_byte ^= data;
                    byte_count = 0;

                    // A zero count goes straight to the check byte.
                    if (hart_byte_count > 0)
                        hart_decode_mode = 7;
                    else
                        hart_decode_mode = 8;
                    break;
                case 7:      //receiving data bytes
                    hart_rx_data[byte_count] = data;
                    check_byte ^= data;
                    // no_of_bytes is at most 255, so byte_count stays inside the 300-byte buffer.
                    if (++byte_count >= no_of_bytes)
                        hart_decode_mode = 8;

                    break;
                case 8:      //testing check byte
                    // On success or a mismatch the decoder returns to state 0 for the next frame.
                    if (check_byte == data)
                    {
                        got_packet = true;
                    }
                    hart_decode_mode = 0;

                    break;
                default:
                    hart_decode_mode = 0;
                    break;
            }

            return (got_packet);
        }

        /// <summary>
        /// Writes the first len bytes of data while RTS is raised, with fixed pauses of 60 ms
        /// before and 90 ms after instead of the timer path. It builds no frame and waits for no
        /// reply, and comPort.Open here throws if the port cannot be opened.
        /// </summary>
        public void send_data(int offset, int len, params byte[] data)
        {
            if (!(comPort.IsOpen))
            {
                comPort.Open();
                System.Threading.Thread.Sleep(50);
            }

            comPort.RtsEnable = true;

            System.Threading.Thread.Sleep(60);

            comPort.Write(data, 0, len);

            System.Threading.Thread.Sleep(90);

            comPort.RtsEnable = false;
        }

        /// <summary>
        /// Returns true on failure, matching port_timeout in create_string_from_command. An open
        /// port is closed first, so the settings below apply to a fresh open.
        /// </summary>
        public bool OpenPort()
        {
            bool port_timeout = false;
            try
            {
                if (comPort.IsOpen) comPort.Close();

                comPort.Open();
                comPort.Parity = System.IO.Ports.Parity.Odd;

                comPort.BaudRate = 1200;

                comPort.DataBits = 8;
                comPort.StopBits = StopBits.One;
                comPort.DtrEnable = true;
                comPort.Handshake = Handshake.None;

            }
            catch
            {

                port_timeout = true;
            }

            return port_timeout;
        }

        /// <summary>
        /// Parses a decimal string, with thousands separators allowed and invariant culture, into
        /// three big-endian bytes in _Device_id, and returns that same array. For example,
        /// "1193046" is 0x123456 and gives 0x12, 0x34, 0x56.
        /// </summary>
        public byte[] set_device_id(string address)
        {
            int dec_addr = Int32.Parse(address, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);

            int byte_addr = 0;

            _Device_id[0] = 0;
            _Device_id[1] = 0;
            _Device_id[2] = 0;

            if (dec_addr > 65535)
            {

                byte_addr = dec_addr / 0x10000;   // divide by 64k
                _Device_id[0] = (byte)byte_addr;
                dec_addr -= byte_addr * 0x10000;

            }
            // then by 256

            if (dec_addr >= 256)
            {
                byte_addr = dec_addr / 0x100;
                _Device_id[1] = (byte)byte_addr;
                dec_addr -= byte_addr * 0x100;
            }

            if (dec_addr > 0)
                _Device_id[2] = (byte)dec_addr;

            return _Device_id;
        }

        /// <summary>
        /// XOR of array[start_point] through array[end], both ends inclusive; decode_hart2 builds
        /// the same XOR over a reply.
        /// </summary>
        byte create_checksum_from_array(byte[] array, int start_point, int end)
        {
            byte chksum = 0;

            for (int i = start_point; i <= end; i++)
            {
                chksum ^= array[i];
            }
            return chksum;
        }
    }
}
