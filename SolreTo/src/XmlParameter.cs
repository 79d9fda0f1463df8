namespace SolreTo
{
    /// <summary>
    /// Shared settings object, holding no values yet; Program.Main creates it once at start-up.
    /// </summary>
    class XmlParameter
    {
        private static XmlParameter singleton;

        /// <summary>
        /// Created on the first call and shared afterwards.
        /// </summary>
        public static XmlParameter getInstance()
        {
            if (singleton == null)
            {
                singleton = new XmlParameter();
            }

            return singleton;
        }

        private XmlParameter()
        {
        }
    }
}
