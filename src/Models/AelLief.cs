using System.Collections.Generic;

namespace BradaVex.Models
{
    /// <summary>
    /// One distributor's offer for an article: order number, quantity in stock and net price.
    /// </summary>
    public class AelLief
    {
        public string Albestnr { get; set; }
        public decimal Alliefbest { get; set; }
        public decimal Alekpreis { get; set; }
        public Lief Lieferant { get; set; }
    }

    /// <summary>
    /// A distributor with its Egis number and addresses.
    /// </summary>
    public class Lief
    {
        public string Lfegislfnr { get; set; }
        public List<ADRESSEN> AdressenListe { get; set; }
    }

    /// <summary>
    /// One feature of an article (key and text), with the article it belongs to.
    /// </summary>
    public class AELMERK
    {
        public string Referenz { get; set; }
        public string Ammkz { get; set; }
        public string Ammtext { get; set; }
    }
}
