/*
 * Base folder that License and ReportGenerator join, with a backslash, to their file names.
 */
using System;

namespace ZenbeZa
{
    class GlobalParameters
    {
        public static String APPLICATION_PATH = "";
    }
}
