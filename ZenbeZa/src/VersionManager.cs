/*
 * Shared version values. License sets isTrialMode whenever it evaluates a D, E, F or G serial.
 */
using System;

namespace ZenbeZa
{
    class VersionManager
    {

        public static Boolean isTrialMode = false;
        public static String version = "3.0";
        public static int built = 110;
        public VersionManager()
        { 
            
        
        }
    }
}
