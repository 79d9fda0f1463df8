/*
 * Remembers, per service name, whether a failure notice has been sent, using one shared instance.
 * addService registers a name with an empty string, and changeNotificationStatus stores "True" or
 * "False", adding unknown names as well. isAlreadyNotified treats an empty string or "False" as
 * not yet notified.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZenbeZa
{
    class FailureNotification
    {
        private static FailureNotification singleton;
        private Hashtable services;

        public static FailureNotification getInstance()
        {
            if (singleton == null)
            {
                singleton = new FailureNotification();
            }
            return singleton;
        }

        private FailureNotification()
        {
            services = new Hashtable();
        }

        public void changeNotificationStatus(String servicename, Boolean status)
        {
            services[servicename] = status.ToString();
        }

        public bool isAlreadyNotified(String servicename)
        {
            // servicename must already be in the table. A missing key yields null, and ToString on
            // it throws NullReferenceException.
            String value = services[servicename].ToString();
            if (value == "" || value == "False")
            {
                return false;
            }
            return true;
        }
        public void addService(String servicename)
        {
            // Add throws ArgumentException if the name is already present; isServiceAdded tells
            // beforehand.
            services.Add(servicename, "");
        }

        public void removeService(string servicename)
        {
            services.Remove(servicename);
        }

        public String getServiceStatus(string servicename)
        {
            if (services[servicename] != null)
            {
                return services[servicename].ToString();
            }
            return "";
        }
        public bool isServiceAdded(string servicename)
        {
            if (services[servicename] == null)
            {
                return false;
            }
            return true;
        }

        public String[] getAllServiceNames()
        {
            String[] values = new String[services.Count];
            int j = 0;
            // Key order follows the Hashtable and is not tied to the order the names were added.
            IEnumerator i =services.Keys.GetEnumerator();
            while (i.MoveNext())
            {
                values[j] = (String)i.Current;
                j++;
            }
            return values;
            
        }

    }
  

 
}
