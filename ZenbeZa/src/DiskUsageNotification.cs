/*
 * Tracks, per drive name, whether a disk-usage notice has been sent, using one shared instance.
 * addDrive registers a drive with an empty string, and changeDriveNotificatinStatus then stores
 * "True" or "False". An empty string and "False" both read as not yet notified.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZenbeZa
{
    class DiskUsageNotification
    {
        private static DiskUsageNotification singleton;
        private Hashtable drives;

        public static DiskUsageNotification getInstance()
        {
            if (singleton == null)
            {
                singleton = new DiskUsageNotification();
            }
            return singleton;
        }

        private DiskUsageNotification()
        {
            drives = new Hashtable();
        }

        public void changeDriveNotificatinStatus(String drive, Boolean status)
        {
            // The indexer adds the key when it is absent, so this works without a prior addDrive.
            drives[drive] = status.ToString();
        }

        public bool isDriveAlreadyNotified(String drive)
        {
            // The drive must already be present. An absent key gives null, and calling ToString on
            // it throws.
            string value = drives[drive].ToString();
            if (value == "" || value == "False")
            {
                return false;
            }
            return true;
        }

        public void addDrive(String drive)
        {
            // Hashtable.Add throws on a duplicate key, so callers check isDriveAdded first.
            drives.Add(drive, "");
        }

        public void removeDrive(string drive)
        {
            drives.Remove(drive);
        }

        public String getDriveStatus(string drive)
        {
            if (drives[drive] != null)
            {
                return drives[drive].ToString();
            }
            return "";
        }

        public bool isDriveAdded(string drive)
        {
            if (drives[drive] == null)
            {
                return false;
            }
            return true;
        }

        public String[] getAllDrives()
        {
            String[] value = new String[drives.Count];
            int j = 0;
            // Key order follows the Hashtable's internal layout, not the order the drives were
            // added.
            IEnumerator i = drives.Keys.GetEnumerator();
            while (i.MoveNext())
            {
                value[j] = (String)i.Current;
                j++;
            }
            return value;

        }

    }
}
