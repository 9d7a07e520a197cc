// Stand-in for the host's WMI (System.Management), which Mono leaves unimplemented. It holds only
// the members that ManagementInfo calls and answers from this machine: each FTDI serial port (the
// ftdi_sio ports under /sys/bus/usb-serial/drivers/ftdi_sio, and the ports named in the FTDI_PORTS
// environment setting, separated by ':') is one Win32_PnPEntity on the FTDIBUS and one
// Win32_SerialPort; any other class is an empty collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private string wmiClass;

        /// <summary>
        /// Only the last word of the query names the class here, so any WHERE clause is ignored and
        /// every FTDI port is returned, unlike WMI, which evaluates the whole WQL query.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(' ');
            wmiClass = words[words.Length - 1];
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (string port in FtdiPorts())
            {
                if (wmiClass.Equals("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
                    found.Add(new ManagementObject(
                        string.Format("Win32_PnPEntity.DeviceID=\"FTDIBUS\\VID_0403+PID_6001+{0}\\0000\"", port),
                        "Name", string.Format("USB Serial Port ({0})", port)));
                else if (wmiClass.Equals("Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
                    found.Add(new ManagementObject(string.Format("Win32_SerialPort.DeviceID=\"{0}\"", port), "DeviceID", port));
            }
            return new ManagementObjectCollection(found);
        }

        private static List<string> FtdiPorts()
        {
            List<string> ports = new List<string>();
            const string ftdiDriver = "/sys/bus/usb-serial/drivers/ftdi_sio";
            if (Directory.Exists(ftdiDriver))
                foreach (string entry in Directory.GetDirectories(ftdiDriver, "tty*"))
                    ports.Add("/dev/" + Path.GetFileName(entry));
            string named = Environment.GetEnvironmentVariable("FTDI_PORTS");
            if (!string.IsNullOrEmpty(named))
                ports.AddRange(named.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries));
            return ports;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator
        {
            private List<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public bool MoveNext()
            {
                return ++index < objects.Count;
            }

            public ManagementObject Current
            {
                get { return objects[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public void Reset()
            {
                index = -1;
            }
        }
    }

    public class PropertyDataCollection : Dictionary<string, object>
    {
    }

    public class ManagementObject
    {
        private string path;

        internal ManagementObject(string path, string property, object value)
        {
            this.path = path;
            Properties = new PropertyDataCollection();
            Properties[property] = value;
        }

        public PropertyDataCollection Properties { get; private set; }

        public object GetPropertyValue(string propertyName)
        {
            // A property the object lacks throws KeyNotFoundException in this stub, where WMI
            // throws ManagementException.
            return Properties[propertyName];
        }

        public override string ToString()
        {
            return string.Format("\\\\{0}\\root\\cimv2:{1}", Environment.MachineName, path);
        }
    }
}
