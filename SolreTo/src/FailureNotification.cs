/*
 * Tracks, for each service name, whether a failure notification has already gone out, in one
 * lazily created shared instance. Each name maps to "" after addService and to "True" or "False"
 * after changeNotificationStatus, and isAlreadyNotified treats "" and "False" the same.
 */
using System.Collections.Generic;
using System.Collections;

namespace SolreTo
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

        public void changeNotificationStatus(string servicename, bool status)
        {
            // The indexer adds the name if it is missing, so this works without a prior
            // addService.
            services[servicename] = status.ToString();
        }

        public bool isAlreadyNotified(string servicename)
        {
           
            // Precondition: the name must already be present, because a missing key yields null
            // and ToString then throws.
            string notified = services[servicename].ToString();
            if (notified == "" || notified == "False")
                return false;
            
            return true;
        }

        public void addService(string servicename)
        {
            // Hashtable.Add throws ArgumentException if the name is already present, so check with
            // isServiceAdded first.
            services.Add(servicename, "");
        }
        
        public void removeService(string servicename)
        {
            services.Remove(servicename);
        }

        public bool isServiceAdded(string servicename)
        {
            if (services[servicename] == null)
                return false;
            return true;
        }

        public string[] getAllServiceNames()
        {
            string[] servicenames = new string[services.Count];
            int count = 0;
            foreach (string key in services.Keys)
            {
                servicenames[count] = key;
                count++;
            
            }
            return servicenames;
        }


    }
}
