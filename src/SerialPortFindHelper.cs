using System;
using System.IO.Ports;

namespace MS8236DataView
{
    /// <summary>
    /// Lists the serial ports for the port box. Each entry holds the port name between '(' and
    /// ')', which is where startToolStripMenuItem_Click takes it from.
    /// </summary>
    public static class SerialPortFindHelper
    {
        public static string[] GetSerialPort()
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.Ordinal);
            string[] ports = new string[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                ports[i] = "Serial port (" + names[i] + ")";
            }
            return ports;
        }
    }
}
