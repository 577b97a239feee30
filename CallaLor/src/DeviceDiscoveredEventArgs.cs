/*
 * Event data carrying a single discovered device row in its item property.
 */
using System;

namespace CallaLor
{
    public class DeviceDiscoveredEventArgs : EventArgs
    {
        public DeviceDataRow item { get; set; }

    }
}
