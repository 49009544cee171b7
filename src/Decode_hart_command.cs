using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Pulls fields out of a reply's data bytes. Index 0 is the first byte after the byte count, so
    /// indices 0 to 1 are the two status bytes.
    /// </summary>
    class Decode_hart_command
    {
        public int tx_no_preambles; //response preambles. 

      //   HEX:Byte 1 (0x05): 
      //Response code/slave status
      //Byte 2 (0x00): 
      //Response code/communication status
      //Byte 3 (0x00): 
      //Response code/command-specific status
      //Byte 4 (0xFE): 
      public byte[] Device_type = new byte[2]; //byte 0 is manufacture code
      //Byte 5 (0xA5): 
      //Manufacturer device type code
      //Byte 6 (0x05): 
      //Request preambles
      //Byte 7 (0x05): 
      //Protocol major rev 
      public int Device_id_lng;  //converted from byte array

      public int hardware_revision;
      //hardware revision in top 5 bits of byte 10

      public int software_revision;
      // Byte 9 (0x92): 
      //Device software revision 
      public int protocol_revision;
      // Byte 7 (0x05): 
      public int device_revision;

      // Byte 8 (0x83): 
      //lower nibble is device revision

      public byte[] Device_id = new byte[3];  //this is prim address of device
      //Byte 12 (0x56): 
      //First byte in Unique device identifier
      //Byte 13 (0x60): 
      //Second byte in Unique device identifier
      //Byte 14 (0xB3): 
      //Third byte in Unique device identifier

      //Byte 11 (0x80): 
      //Device ID

      public byte[] Manufacters_ID = new byte[2];   //same as device_Type
      //Byte 16 (0x00): 
      //0Manufacturer code
      //Byte 17 (0x26): 
      //Manufacturer code

      public byte[] private_label_distributor_code = new byte[2];
      //Byte 18 (0x00): 
      //Private label distributor code
      //Byte 19 (0x00): 
      //Private label distributor code

      public int Device_profile;   //Byte 20 (0x00): Device profile

        private int _parameter_offset = 0;
        private int _measurement_units = 0;

        public int parameter_offset
        {
            get { return _parameter_offset; }
            set { _parameter_offset = value; }
        }

        public int measurement_units
        {
            get { return _measurement_units; }
            set { _measurement_units = value; }
        }

        private byte[] data = new byte[4];
        public float[] value = new float[150];
        public float[] data_array = new float[150];
        public Decode_hart_command()
        {
        }

        // This fn has to be wide open to deal with all possibilities
        public Decode_hart_command(byte Hart_command, byte[] hart_data, int len, out int no_values)
        {
            no_values = 1; //default
            int var_code, var_type, param_count, status_byte;

            switch (Hart_command)
            {
                // Identity reply: needs at least 24 data bytes. Device_id_lng joins bytes 11 to 13
                // big-endian, for example 0x56 0x60 0xB3 gives 5660851.
                case 0:

                    Device_type[0] = hart_data[3];
                    Device_type[1] = hart_data[4];
                    tx_no_preambles = hart_data[5];
                    protocol_revision = hart_data[6];
                    device_revision = hart_data[7];
                    software_revision = hart_data[8];
                    hardware_revision = hart_data[9] >> 3;
                    Device_id[0] = hart_data[11];
                    Device_id[1] = hart_data[12];
                    Device_id[2] = hart_data[13];
                    Device_id_lng = hart_data[11] * 65536 + hart_data[12] * 256 + hart_data[13];
                    var_code = hart_data[15];
                    var_type = hart_data[17] + 256 * hart_data[16];
                    Manufacters_ID[0] = hart_data[19];
                    Manufacters_ID[1] = hart_data[20];
                    private_label_distributor_code[0] = hart_data[21];
                    private_label_distributor_code[1] = hart_data[22];
                    Device_profile = hart_data[23];
                    break;
                case 1:
                    // Byte 2 is the units code; codes not listed leave measurement_units
                    // unchanged.
                    switch (hart_data[2])
                    {
                        case 0x2D:
                            measurement_units = (int)MeasurementUnits.PressInHg;
                            break;
                        case 0x30:
                            measurement_units = (int)MeasurementUnits.PressmmHg;
                            break;
                        case 0x31:
                            measurement_units = (int)MeasurementUnits.PressPa;
                            break;
                        case 0x2C:
                            measurement_units = (int)MeasurementUnits.PressmbarA;
                            break;
                        case 0x2F:
                            measurement_units = (int)MeasurementUnits.PressAtm;
                            break;
                    }
                    // Floats arrive big-endian; the bytes are reversed for BitConverter on a
                    // little-endian host. For example, 41 20 00 00 reads as 10.0.
                    data[0] = hart_data[6];
                    data[1] = hart_data[5];
                    data[2] = hart_data[4];
                    data[3] = hart_data[3];
                    value[0] = BitConverter.ToSingle(data, 0);
                    break;
                case 2:
                    if (hart_data[2] == 0x2D)
                        measurement_units = (int)MeasurementUnits.PressInHg;

                    // Two floats follow here, at bytes 2 to 5 and 6 to 9, with no units byte in
                    // front. Byte 2 is both the units test above and the first byte of the first
                    // float.
                    data[0] = hart_data[5];//primary variable
                    data[1] = hart_data[4];
                    data[2] = hart_data[3];
                    data[3] = hart_data[2];
                    value[0] = BitConverter.ToSingle(data, 0);

                    data[0] = hart_data[9];
                    data[1] = hart_data[8];
                    data[2] = hart_data[7];
                    data[3] = hart_data[6];
                    value[1] = BitConverter.ToSingle(data, 0);
                    break;
                // Block read: results go into value starting at parameter_offset, 4 bytes each
                // from byte 7. The loop conditions stop it at the end of value or the end of
                // hart_data, whichever comes first.
                case 123:

                    var_code = hart_data[2];   //primary var
                    var_type = hart_data[3];
                    parameter_offset = hart_data[4];
                    param_count = hart_data[5];//how many parameters returned
                    no_values = hart_data[5];
                    status_byte = hart_data[6]; //b7,6-extended device status
                    // A first status byte of 2 marks the reply as failed; only value[0] is set to
                    // NaN.
                    if (hart_data[0] == 2)
                    {
                        value[0] = float.NaN;
                        break;
                    }

                    if (var_code == 0)
                    {
                        switch (var_type)
                        {
                            case 0: //E1 E2 independently configurable 
                                for (int i = 0; i < param_count && i + parameter_offset < value.Length && i * 4 + 10 < hart_data.Length; i++)
                                {
                                    data[0] = hart_data[i * 4 + 10];
                                    data[1] = hart_data[i * 4 + 9];
                                    data[2] = hart_data[i * 4 + 8];
                                    data[3] = hart_data[i * 4 + 7];
                                    value[i + parameter_offset] =
                                        BitConverter.ToSingle(data, 0);
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (var_type)
                        {
                            case 0: //E1 E2 independently configurable 
                                for (int i = 0; i < param_count && i + parameter_offset < value.Length && i * 4 + 10 < hart_data.Length; i++)
                                {
                                    data[0] = hart_data[i * 4 + 10];
                                    data[1] = hart_data[i * 4 + 9];
                                    data[2] = hart_data[i * 4 + 8];
                                    data[3] = hart_data[i * 4 + 7];
                                    value[i + parameter_offset] =
                                        BitConverter.ToSingle(data, 0);
                                }
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
