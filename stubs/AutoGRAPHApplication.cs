// Stand-in for the OLE automation server that HTTP2OLE drives, which cannot be had here. It
// carries the server's ProgID, so CreateObject finds it, and answers only the members that the
// bridge's jobs use, with the groups and cars of AutoGRAPHData.xml beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace AutoGRAPHStub
{
    [ProgId("AutoGRAPHv3.Application")]
    public class AutoGRAPHApplication
    {
        private readonly List<XElement> groups;
        private int groupIndex;
        private int carIndex;

        public event Action Close;

        public AutoGRAPHApplication()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoGRAPHData.xml");
            groups = XDocument.Load(path).Root.Elements("Group").ToList();
        }

        public int GroupsNum
        {
            get { return groups.Count; }
        }

        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                if (value < 0 || value >= groups.Count)
                    throw new ArgumentOutOfRangeException(nameof(GroupIndex), value, "No group has this index.");
                groupIndex = value;
                carIndex = 0;
            }
        }

        public string GroupFileName
        {
            get { return GroupValue("GroupFileName"); }
        }

        public string GroupName
        {
            get { return GroupValue("GroupName"); }
        }

        public string GroupAddress
        {
            get { return GroupValue("GroupAddress"); }
        }

        public string GroupContacts
        {
            get { return GroupValue("GroupContacts"); }
        }

        public int GroupCarsNum
        {
            get { return Cars.Count; }
        }

        public int CarIndex
        {
            get { return carIndex; }
            set
            {
                if (value < 0 || value >= Cars.Count)
                    throw new ArgumentOutOfRangeException(nameof(CarIndex), value, "No car of this group has this index.");
                carIndex = value;
            }
        }

        public int CarDevice
        {
            get { return int.Parse(CarValue("CarDevice"), CultureInfo.InvariantCulture); }
        }

        public string CarModel
        {
            get { return CarValue("CarModel"); }
        }

        public string CarNumber
        {
            get { return CarValue("CarNumber"); }
        }

        public double CarLatitude
        {
            get { return double.Parse(CarValue("CarLatitude"), CultureInfo.InvariantCulture); }
        }

        public double CarLongitude
        {
            get { return double.Parse(CarValue("CarLongitude"), CultureInfo.InvariantCulture); }
        }

        public void SetGroupIndexByFileName(string GroupFileName)
        {
            int index = groups.FindIndex(group => (string)group.Attribute("GroupFileName") == GroupFileName);
            if (index < 0)
                throw new ArgumentException("No group has this file name: " + GroupFileName);
            GroupIndex = index;
        }

        /// <summary>
        /// Selects the group that holds the device too, so any device in the data can be chosen.
        /// </summary>
        public void SetCarIndexByDevice(int CarDevice)
        {
            string device = CarDevice.ToString(CultureInfo.InvariantCulture);
            for (int index = 0; index < groups.Count; index++)
            {
                int car = groups[index].Elements("Car").ToList().FindIndex(c => (string)c.Attribute("CarDevice") == device);
                if (car < 0)
                    continue;
                GroupIndex = index;
                CarIndex = car;
                return;
            }
            throw new ArgumentException("No car has this device: " + CarDevice);
        }

        public void ExitApplication()
        {
            Close?.Invoke();
        }

        private List<XElement> Cars
        {
            get { return groups[groupIndex].Elements("Car").ToList(); }
        }

        private string GroupValue(string name)
        {
            return (string)groups[groupIndex].Attribute(name);
        }

        private string CarValue(string name)
        {
            return (string)Cars[carIndex].Attribute(name);
        }
    }
}
