/*
 * Holds three integer and five string values with no behaviour; nothing here checks or formats
 * them, so unassigned strings stay null and ints stay 0.
 */
namespace BradaVex.Services.Invoice
{
    public class BelKopf2
    {
        public int k2sbelid { get; set; }
        public string k2sbeltyp { get; set; }
        public int k2sbelnr { get; set; }
        public int k2smankey { get; set; }
        public string k2sleitwegid { get; set; }
        public string k2sxrechemail { get; set; }
        public string k2svertragnr { get; set; }
        public string k2skdprojektnr { get; set; }
    }
}
