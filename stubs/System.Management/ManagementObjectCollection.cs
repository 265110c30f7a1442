// Stand-in for System.Management.ManagementObjectCollection (WMI): the instances that ManagementClass.GetInstances returns.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// The instances of a WMI class, to be enumerated.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        /// <summary>
        /// Enumerates the ManagementObjects.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }
    }
}
