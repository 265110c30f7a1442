/*
 * Holds one reader's connection settings as strings: a name, an IP address, a port and a subnet
 * mask. The setters for the name, address and port store a value only when it differs and then
 * raise PropertyChanged. The constructor assigns all four settings through these setters.
 */
using System;
using System.ComponentModel;

namespace CommonLibrary.Common.DataSettings
{
    public class ReaderInfoDC : BaseDC, INotifyPropertyChanged
    {
        private string rfidName;
        private string ipaddress;
        private string portNo;
        #region Propoerties
        public string RFIDName
        {
            get => rfidName;
            set
            {
                if (value != rfidName)
                {
                    rfidName = value;
                    NotifyPropertyChanged("RFIDName");
                }
            }
        }
        public string IpAddress
        {
            get => ipaddress;
            set
            {
                if (value != ipaddress)
                {
                    ipaddress = value;
                    NotifyPropertyChanged("IpAddress");
                }
            }
        }
        public string PortNo
        {
            get => portNo;
            set
            {
                if (value != portNo)
                {
                    portNo = value;
                    NotifyPropertyChanged("PortNo");
                }
            }
        }
        string subnetMask;
        /// <summary>
        /// Unlike the other three properties, this one writes its field directly and never raises
        /// PropertyChanged.
        /// </summary>
        public string SubnetMask { get => subnetMask; set => subnetMask = value; }
        #endregion
        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Omitted arguments fall back to empty strings and a shared port constant, so a reader can
        /// be created bare and filled in later.
        /// </summary>
        public ReaderInfoDC(string name = "", string ipAddress = "", string portNo = CommunicationConstants.Port2101, string subnet = "")
        {
            this.RFIDName = name;
            this.IpAddress = ipAddress;
            this.PortNo = portNo;
            this.SubnetMask = subnet;
        }

    }
}
