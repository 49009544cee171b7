// Stand-in for the .NET Framework's serial event thread (not the program's code). Mono 6.8 never
// raises SerialPort.DataReceived on Linux, so this launcher runs the program's entry point and,
// from a background thread every 10 ms, raises DataReceived on each open port with bytes waiting.
// It finds the ports in the fields of the open forms and one level into the objects of the
// program's own assembly that those fields hold. Built with mcs by with_device.sh.
//
// Usage, from the exe's folder (Mono's Application.StartupPath follows this launcher):
//     mono serial_events.exe WindowsFormsApplication1.exe
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

static class serial_events
{
    const BindingFlags fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    [STAThread]
    static void Main(string[] args)
    {
        MethodInfo entry_point = Assembly.LoadFrom(args[0]).EntryPoint;
        start();
        entry_point.Invoke(null, entry_point.GetParameters().Length == 0 ? null : new object[] { new string[0] });
    }

    /// <summary>Starts the background thread that raises the event.</summary>
    public static void start()
    {
        MethodInfo on_data_received = typeof(SerialPort).GetMethod("OnDataReceived", fields, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        object[] chars = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), fields, null, new object[] { SerialData.Chars }, null) };
        new Thread(() =>
        {
            while (true)
            {
                foreach (SerialPort port in ports_of_the_open_forms())
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                            on_data_received.Invoke(port, chars);
                    }
                    catch (InvalidOperationException)
                    {
                        // The port closed between the test and the read.
                    }
                }
                Thread.Sleep(10);
            }
        }) { IsBackground = true }.Start();
    }

    static List<SerialPort> ports_of_the_open_forms()
    {
        List<SerialPort> ports = new List<SerialPort>();
        try
        {
            foreach (Form form in Application.OpenForms)
            {
                foreach (FieldInfo field in form.GetType().GetFields(fields))
                {
                    object value = field.GetValue(form);
                    if (value is SerialPort)
                        ports.Add((SerialPort)value);
                    else if (value != null && value.GetType().Assembly == form.GetType().Assembly)
                        foreach (FieldInfo inner in value.GetType().GetFields(fields))
                            if (inner.GetValue(value) is SerialPort port)
                                ports.Add(port);
                }
            }
        }
        catch (InvalidOperationException)
        {
            // A form opened or closed while the list was read; the next pass reads it again.
        }
        return ports;
    }
}
