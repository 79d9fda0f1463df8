using System;

namespace SolreTo
{
    /// <summary>
    /// Holds one drive's caption, volume name, free, used and total space and its threshold limit.
    /// The setters store values as given, with no check that free plus used equals total or that
    /// values are non-negative. The units are whatever the caller supplies.
    /// </summary>
    class DiskBean
    {
        private String caption = "";
        private String volumeName = "";
        private long freeSpace;
        private long usedSpace;
        private long totalSpace;
        private long driveLimit;
        /**
         * @param caption the caption to set
         */
        public void setCaption(String caption)
        {
            this.caption = caption;
        }
        /**
         * @return the caption
         */
        public String getCaption()
        {
            return caption;
        }
        /**
         * @param volumeName the volumeName to set
         */
        public void setVolumeName(String volumeName)
        {
            this.volumeName = volumeName;
        }
        /**
         * @return the volumeName
         */
        public String getVolumeName()
        {
            return volumeName;
        }
        /**
         * @param freeSpace the freeSpace to set
         */
        public void setFreeSpace(long freeSpace)
        {
            this.freeSpace = freeSpace;
        }
        /**
         * @return the freeSpace
         */
        public long getFreeSpace()
        {
            return freeSpace;
        }
        /**
         * @param usedSpace the usedSpace to set
         */
        public void setUsedSpace(long usedSpace)
        {
            this.usedSpace = usedSpace;
        }
        /**
         * @return the usedSpace
         */
        public long getUsedSpace()
        {
            return usedSpace;
        }
        /**
         * @param totalSpace the totalSpace to set
         */
        public void setTotalSpace(long totalSpace)
        {
            this.totalSpace = totalSpace;
        }
        /**
         * @return the totalSpace
         */
        public long getTotalSpace()
        {
            return totalSpace;
        }
        /**
         * @param driveLimit the threshold limit to set
         */
        public void setDriveLimit(long driveLimit)
        {
            this.driveLimit = driveLimit;
        }
        /**
         * @return the threshold limit
         */
        public long getDriveLimit()
        {
            return driveLimit;
        }

       
    }
}
