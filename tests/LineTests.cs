/*
 * Drives the serial side of Communications end to end over a pseudo-terminal pair that socat
 * creates for each test. The constructor starts socat, waits for both links, opens the test's end
 * as a SerialPort and points Communications at the other end with set_com_port. Each test makes
 * Communications write and reads the bytes back with read. Dispose closes both ports before it
 * stops socat and deletes the temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Through a socat pseudo-terminal pair: the program's end at program_end, the test reading the
    /// other. Needs the line shim preloaded, as stubs/with_device.sh does.
    /// </summary>
    public sealed class LineTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string program_end;
        readonly Process socat;
        readonly SerialPort other_end;
        readonly Communications communications = new Communications();

        public LineTests()
        {
            Directory.CreateDirectory(folder);
            program_end = Path.Combine(folder, "program");
            string test_end = Path.Combine(folder, "test");
            socat = Process.Start("socat", "pty,link=" + program_end + ",raw,echo=0 pty,link=" + test_end + ",raw,echo=0");
            // Polls up to 50 times at 100 ms, about five seconds, for socat to create both links
            // before the test end is opened.
            for (int i = 0; i < 50 && !(File.Exists(program_end) && File.Exists(test_end)); i++)
                Thread.Sleep(100);
            // The three-second timeout makes a read throw TimeoutException instead of hanging when
            // fewer bytes arrive than expected.
            other_end = new SerialPort(test_end) { ReadTimeout = 3000 };
            other_end.Open();
            communications.set_com_port(program_end);
        }

        byte[] read(int count)
        {
            byte[] bytes = new byte[count];
            // Read may return fewer bytes than asked for, so this loops until count bytes have
            // arrived.
            for (int got = 0; got < count; )
                got += other_end.Read(bytes, got, count - got);
            return bytes;
        }

        public void Dispose()
        {
            // The program's port is closed before socat is killed, and socat is waited for so the
            // folder that holds its links can be deleted.
            communications.comPort.Close();
            other_end.Close();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void A_short_frame_reaches_the_other_end()
        {
            communications.Device_polling_address = 3;
            // A false result means the frame was sent; polling address 3 goes out as 0x83, and the
            // check byte 0x81 is 0x02^0x83.
            Assert.False(communications.create_string_from_command(0, new byte[0], 0, "Short"));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x83, 0x00, 0x00, 0x81 }, read(10));
        }

        [Fact]
        public void A_long_frame_carries_the_device_address_and_the_data()
        {
            communications.Device_type = new byte[] { 0x26, 0xA5 };
            communications.set_device_id("5660851");
            Assert.False(communications.create_string_from_command(123, new byte[] { 0, 0, 20, 20 }, 4, "Long"));
            // The first device-type byte goes out as 0xA6 with its top bit set, then 0xA5, the
            // three id bytes, command 0x7B (123), byte count 4 and the data; the check byte 0x7B
            // is the XOR of everything from 0x82 on.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x82, 0xA6, 0xA5, 0x56, 0x60, 0xB3, 0x7B, 0x04, 0x00, 0x00, 0x14, 0x14, 0x7B }, read(18));
        }

        [Fact]
        public void A_reply_cut_off_mid_frame_does_not_take_the_next_reply()
        {
            // Two of the seven data bytes came before the reply stopped.
            HartFrameTests.feed(communications, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x06, 0x80, 0x01, 0x07, 0x00, 0x00 });
            // Sending a command has to leave the decoder ready for a fresh frame, so the two
            // half-received data bytes are not joined to the next reply.
            Assert.False(communications.create_string_from_command(1, new byte[0], 0, "Short"));

            bool[] packets = HartFrameTests.feed(communications, HartFrameTests.frame(0, 0x06, 0x80, 0x01, 0x07, 0x00, 0x00, 0x2D, 0x41, 0x20, 0x00, 0x00));
            Assert.True(packets.Last());
        }

        [Fact]
        public void Send_data_writes_its_bytes()
        {
            communications.send_data(0, 3, 0x01, 0x02, 0x03);
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03 }, read(3));
        }

        [Fact]
        public void A_port_that_cannot_be_opened_is_reported()
        {
            communications.set_com_port(Path.Combine(folder, "missing", "port"));
            // A port path that cannot be opened makes create_string_from_command return true.
            Assert.True(communications.create_string_from_command(0, new byte[0], 0, "Short"));
        }
    }
}
