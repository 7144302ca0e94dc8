namespace BradaVex.Services.Invoice
{
    public class Rechkd
    {
        public string bdbeltyp { get; set; }
        public int bdbelnr { get; set; }
        public string bdubeltyp { get; set; }
        public int bdubelnr { get; set; }
        public string bdustatkz { get; set; }
        /// <summary>
        /// Dates are kept as strings, so parsing and format are left to the consumer.
        /// </summary>
        public string bdudatum { get; set; }
        public string bdtext { get; set; }
        public string bdtextkund { get; set; }
        public string bdbestdat { get; set; }
        public int bdvanummer { get; set; }
        public int bdvartnr { get; set; }
        public string bdversart { get; set; }
        public string bdzusatzt { get; set; }
        public int bdabnummer { get; set; }
        public int bdbelid { get; set; }
        public int bdmankey { get; set; }
        public int bduubelnr { get; set; }
        public string bduubeltyp { get; set; }
        public int bdapvers { get; set; }
        public string bdbestnr { get; set; }
        public int xsatzid { get; set; }
        public string bdextref1 { get; set; }
        public string bdextref2 { get; set; }
        public string bdextref3 { get; set; }
        public int bdwartzykl { get; set; }
        public int bdwartjahr { get; set; }
        public int bdwartper { get; set; }
        public string bdwartvon { get; set; }
        public string bdwartbis { get; set; }
        public string bdliefdat { get; set; }
        public string bdbestzeit { get; set; }
    }
}
