/*
 * Checks the HART byte decoder and the reply decoder without a serial line. The frame helper
 * builds each frame in memory with five 0xFF preambles and an XOR check byte. The feed helper
 * passes it one byte at a time to a fresh Communications, whose decode_hart2 returns true on the
 * byte that completes a packet. The tests then read hart_command, no_of_bytes and Hart_rx_data
 * from that same object. The later tests build Decode_hart_command straight from a data block and
 * check the fields and values it fills in.
 */
using System;
using System.Linq;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class HartFrameTests
    {
        /// <summary>Five preambles, the bytes from the delimiter on, and their XOR check byte XORed with check_byte_error.</summary>
        internal static byte[] frame(byte check_byte_error, params byte[] from_delimiter)
        {
            // Seeded with zero, so an empty argument list gives a check byte of 0; for 0x02, 0x80,
            // 0x00, 0x00 the XOR is 0x82, which a check_byte_error of 0x01 turns into 0x83.
            byte check = from_delimiter.Aggregate((byte)0, (sum, b) => (byte)(sum ^ b));
            return new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }.Concat(from_delimiter)
                .Concat(new[] { (byte)(check ^ check_byte_error) }).ToArray();
        }

        /// <summary>
        /// Returns one flag per input byte in order, so the index of a true flag is the position of
        /// the byte that finished a packet.
        /// </summary>
        internal static bool[] feed(Communications communications, byte[] bytes)
        {
            return bytes.Select(b => communications.decode_hart2(b)).ToArray();
        }

        [Fact]
        public void A_short_reply_frame_gives_a_packet_on_its_check_byte()
        {
            Communications communications = new Communications();
            // Delimiter 0x06 is followed by one address byte, command 0x01 and a byte count of 7,
            // which matches the seven data bytes after it.
            bool[] packets = feed(communications, frame(0, 0x06, 0x80, 0x01, 0x07, 0x00, 0x00, 0x2D, 0x41, 0x20, 0x00, 0x00));

            // Exactly one packet is expected, on the check byte and on no earlier byte.
            Assert.Equal(new[] { packets.Length - 1 }, Enumerable.Range(0, packets.Length).Where(i => packets[i]));
            Assert.Equal(1, communications.hart_command);
            Assert.Equal(7, communications.no_of_bytes);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x2D, 0x41, 0x20, 0x00, 0x00 }, communications.Hart_rx_data.Take(7));
        }

        [Fact]
        public void A_long_reply_frame_gives_a_packet_after_five_address_bytes()
        {
            Communications communications = new Communications();
            // Delimiter 0x86 is followed by five address bytes, then command 0x02 and a byte count
            // of 4.
            bool[] packets = feed(communications, frame(0, 0x86, 0xA6, 0xA5, 0x56, 0x60, 0xB3, 0x02, 0x04, 0x00, 0x00, 0x12, 0x34));

            Assert.Equal(new[] { packets.Length - 1 }, Enumerable.Range(0, packets.Length).Where(i => packets[i]));
            Assert.Equal(2, communications.hart_command);
            Assert.Equal(4, communications.no_of_bytes);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x12, 0x34 }, communications.Hart_rx_data.Take(4));
        }

        [Fact]
        public void A_reply_after_one_whose_check_byte_is_FF_is_decoded_as_its_own()
        {
            Communications communications = new Communications();
            byte[] first = frame(0, 0x06, 0x80, 0x01, 0x03, 0x00, 0x00, 0x7B);
            // The first frame's bytes XOR to 0xFF (0x06^0x80^0x01^0x03^0x7B), so its check byte
            // equals the preamble value and six 0xFF bytes run together at the join.
            Assert.Equal(0xFF, first[first.Length - 1]);
            byte[] second = frame(0, 0x06, 0x80, 0x02, 0x03, 0x00, 0x00, 0x42);
            bool[] packets = feed(communications, first.Concat(second).ToArray());

            // A packet is expected on each frame's check byte, and the fields then hold the second
            // frame's command and data.
            Assert.Equal(new[] { first.Length - 1, packets.Length - 1 }, Enumerable.Range(0, packets.Length).Where(i => packets[i]));
            Assert.Equal(2, communications.hart_command);
            Assert.Equal(3, communications.no_of_bytes);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x42 }, communications.Hart_rx_data.Take(3));
        }

        [Fact]
        public void A_wrong_check_byte_or_a_master_frame_gives_no_packet()
        {
            // The first frame's check byte is off by one bit and the second has delimiter 0x02;
            // neither may give a packet on any byte.
            Assert.DoesNotContain(true, feed(new Communications(), frame(0x01, 0x06, 0x80, 0x01, 0x02, 0x00, 0x00)));
            Assert.DoesNotContain(true, feed(new Communications(), frame(0, 0x02, 0x80, 0x00, 0x00)));
        }

        [Fact]
        public void Command_0_gives_the_identity()
        {
            byte[] data = { 0, 0, 254, 0x26, 0xA5, 5, 5, 3, 146, 0x0A, 0, 0x56, 0x60, 0xB3, 5, 0, 0, 0, 0, 0x00, 0x26, 0x00, 0x27, 1 };
            int no_values;
            Decode_hart_command reply = new Decode_hart_command(0, data, data.Length, out no_values);

            Assert.Equal(new byte[] { 0x26, 0xA5 }, reply.Device_type);
            Assert.Equal(new byte[] { 0x56, 0x60, 0xB3 }, reply.Device_id);
            // The three id bytes read as one big-endian number: 0x56*65536 + 0x60*256 + 0xB3 =
            // 5636096 + 24576 + 179 = 5660851.
            Assert.Equal(5660851, reply.Device_id_lng);
            Assert.Equal(5, reply.protocol_revision);
            Assert.Equal(3, reply.device_revision);
            Assert.Equal(146, reply.software_revision);
            Assert.Equal(1, reply.hardware_revision);
            Assert.Equal(new byte[] { 0x00, 0x26 }, reply.Manufacters_ID);
            Assert.Equal(new byte[] { 0x00, 0x27 }, reply.private_label_distributor_code);
        }

        [Fact]
        public void Command_1_gives_the_level_and_its_units()
        {
            int no_values;
            // The floats here and below are big-endian IEEE 754 singles: 41 20 00 00 is 10.0, and
            // it follows two leading bytes and the unit byte at index 2.
            Decode_hart_command reply = new Decode_hart_command(1, new byte[] { 0, 0, 0x31, 0x41, 0x20, 0x00, 0x00 }, 7, out no_values);
            Assert.Equal(10.0f, reply.value[0]);
            Assert.Equal(MeasurementUnits.PressPa, (MeasurementUnits)reply.measurement_units);
        }

        [Fact]
        public void Command_2_gives_two_floats()
        {
            int no_values;
            // 41 40 00 00 is 12.0 and 42 48 00 00 is 50.0, read in order into value[0] and
            // value[1].
            Decode_hart_command reply = new Decode_hart_command(2, new byte[] { 0, 0, 0x41, 0x40, 0x00, 0x00, 0x42, 0x48, 0x00, 0x00 }, 10, out no_values);
            Assert.Equal(12.0f, reply.value[0]);
            Assert.Equal(50.0f, reply.value[1]);
        }

        [Fact]
        public void Command_123_places_the_floats_from_the_offset_or_flags_a_failed_reply()
        {
            // Byte 4 gives offset 5 and byte 5 gives count 2, so 6.0 and 5.7 land in value[5] and
            // value[6] while value[4] and value[7] stay 0.
            byte[] data = { 0, 0, 0, 0, 5, 2, 0, 0x40, 0xC0, 0x00, 0x00, 0x40, 0xB6, 0x66, 0x66 };
            int no_values;
            Decode_hart_command reply = new Decode_hart_command(123, data, data.Length, out no_values);
            Assert.Equal(2, no_values);
            Assert.Equal(5, reply.parameter_offset);
            Assert.Equal(new[] { 0f, 6.0f, 5.7f, 0f }, reply.value.Skip(4).Take(4));

            // With a nonzero first byte the reply counts as failed: value[0] becomes NaN and
            // nothing is placed at the offset.
            data[0] = 2;
            reply = new Decode_hart_command(123, data, data.Length, out no_values);
            Assert.True(float.IsNaN(reply.value[0]));
            Assert.Equal(0f, reply.value[5]);
        }

        [Fact]
        public void A_decimal_device_id_splits_into_three_bytes()
        {
            // The decimal string is read as one number and split big-endian: 6250675 = 0x5F*65536
            // + 0x60*256 + 0xB3.
            Assert.Equal(new byte[] { 0x5F, 0x60, 0xB3 }, new Communications().set_device_id("6250675"));
        }
    }
}
