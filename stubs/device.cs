// Stand-in for the device (not the program's code): a HART level transmitter on the far end of the
// modem line. It answers commands 0, 1, 2 and 123 from its own state and prints each frame it
// answers. Built with mcs and started by with_device.sh.
//
// Usage: mono device.exe LINE PARAMETER_FILE [poll=N] [manufacturer=N] [type=N] [id=N] [distance=M]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

class Device
{
    byte poll_address = 0;
    byte manufacturer = 0x26;
    byte device_type = 0xA5;
    int device_id = 5660851;
    // Distance from the transducer to the surface, in the units of P105.
    float distance = 2.5f;
    // 150 parameter slots, the block that command 123 reads, filled by Index from the file.
    float[] parameters = new float[150];

    const byte unit_code = 45;   // metres

    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: device.exe LINE PARAMETER_FILE [poll=N] [manufacturer=N] [type=N] [id=N] [distance=M]");
            return 2;
        }
        Device device = new Device();
        device.load_parameters(args[1]);
        for (int i = 2; i < args.Length; i++)
        {
            string[] pair = args[i].Split('=');
            switch (pair[0])
            {
                case "poll": device.poll_address = byte.Parse(pair[1]); break;
                case "manufacturer": device.manufacturer = byte.Parse(pair[1]); break;
                case "type": device.device_type = byte.Parse(pair[1]); break;
                case "id": device.device_id = int.Parse(pair[1]); break;
                case "distance": device.distance = float.Parse(pair[1], CultureInfo.InvariantCulture); break;
            }
        }
        using (FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            device.serve(input, output);
        return 0;
    }

    void load_parameters(string file_name)
    {
        int index = -1;
        string element = "";
        using (XmlReader reader = XmlReader.Create(file_name))
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                    element = reader.Name;
                else if (reader.NodeType == XmlNodeType.Text && element == "Index")
                    index = int.Parse(reader.Value, CultureInfo.InvariantCulture);
                else if (reader.NodeType == XmlNodeType.Text && element == "Value" && index >= 0 && index < parameters.Length)
                    parameters[index] = float.Parse(reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Reads master frames: preambles, delimiter 0x02 (one address byte) or 0x82 (five), command,
    /// byte count, data and an XOR check byte from the delimiter on.
    /// </summary>
    void serve(Stream input, Stream output)
    {
        bool preamble = false;
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            if (b == 0xFF)
            {
                preamble = true;
                continue;
            }
            if (!preamble || (b != 0x02 && b != 0x82))
            {
                preamble = false;
                continue;
            }
            preamble = false;
            List<byte> frame = new List<byte> { (byte)b };
            int address_length = b == 0x82 ? 5 : 1;
            if (!read(input, frame, address_length + 2) || !read(input, frame, frame[frame.Count - 1] + 1))
                return;
            if (check_byte(frame, 0, frame.Count - 1) != frame[frame.Count - 1] || !addressed_to_me(frame))
                continue;
            byte[] reply = answer(frame, address_length);
            if (reply == null)
                continue;
            Console.WriteLine("answered " + BitConverter.ToString(frame.ToArray()).Replace("-", " "));
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }
    }

    static bool read(Stream input, List<byte> frame, int count)
    {
        for (int i = 0; i < count; i++)
        {
            int b = input.ReadByte();
            if (b < 0)
                return false;
            frame.Add((byte)b);
        }
        return true;
    }

    bool addressed_to_me(List<byte> frame)
    {
        if (frame[0] == 0x02)
            return (frame[1] & 0x3F) == poll_address;
        return (frame[1] & 0x3F) == (manufacturer & 0x3F) && frame[2] == device_type
            && frame[3] == (byte)(device_id >> 16) && frame[4] == (byte)(device_id >> 8) && frame[5] == (byte)device_id;
    }

    /// <summary>
    /// The reply frame: preambles, delimiter 0x06 or 0x86, the request's address bytes, command,
    /// byte count, two status bytes, the payload and the check byte. Null for other commands.
    /// </summary>
    byte[] answer(List<byte> frame, int address_length)
    {
        int command_at = 1 + address_length;
        byte command = frame[command_at];
        List<byte> data = frame.GetRange(command_at + 2, frame[command_at + 1]);
        List<byte> payload = new List<byte>();
        byte first_status = 0;
        float level = parameters[10] - distance;   // P105 empty distance less the distance
        float span = parameters[11];                // P106
        switch (command)
        {
            case 0:
                payload.AddRange(new byte[] { 254, manufacturer, device_type, 5, 5, 1, 1, 1 << 3, 0,
                    (byte)(device_id >> 16), (byte)(device_id >> 8), (byte)device_id, 5, 0, 0, 0, 0,
                    0, manufacturer, 0, manufacturer, 1 });
                break;
            case 1:
                payload.Add(unit_code);
                add_float(payload, level);
                break;
            case 2:
                add_float(payload, 4 + 16 * level / span);
                add_float(payload, 100 * level / span);
                break;
            case 123:
                // Variable code, variable type, first offset and count, echoed; then a status byte.
                payload.AddRange(data.GetRange(0, 4));
                payload.Add(0);
                int offset = data[2], count = data[3];
                if (offset + count > parameters.Length)
                    first_status = 2;
                else
                    for (int i = offset; i < offset + count; i++)
                        add_float(payload, parameters[i]);
                break;
            default:
                return null;
        }
        List<byte> reply = new List<byte> { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, (byte)(frame[0] | 0x04) };
        reply.AddRange(frame.GetRange(1, address_length));
        reply.Add(command);
        reply.Add((byte)(payload.Count + 2));
        reply.Add(first_status);
        reply.Add(0);
        reply.AddRange(payload);
        reply.Add(check_byte(reply, 5, reply.Count));
        return reply.ToArray();
    }

    /// <summary>XOR of bytes[from] up to, not including, bytes[to].</summary>
    static byte check_byte(List<byte> bytes, int from, int to)
    {
        byte check = 0;
        for (int i = from; i < to; i++)
            check ^= bytes[i];
        return check;
    }

    static void add_float(List<byte> payload, float value)
    {
        byte[] bytes = BitConverter.GetBytes(value);
        Array.Reverse(bytes);   // big-endian on the line
        payload.AddRange(bytes);
    }
}
