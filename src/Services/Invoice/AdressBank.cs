/*
 * Plain data holder with auto-properties and no logic. abnummer and ablfdnr are ints and abinxrech
 * and abueberw are bools; every other value is text. Unassigned ints read 0, bools false, and
 * strings null, because the class sets no defaults.
 */
namespace BradaVex.Services.Invoice
{
    public class AdressBank
    {
        public int abnummer { get; set; }
        public int ablfdnr { get; set; }
        public string abbank { get; set; }
        public string abkonto { get; set; }
        public string abblz { get; set; }
        public string abtel { get; set; }
        public string abanspr { get; set; }
        public string abinh { get; set; }
        public string abmandat { get; set; }
        public string abiban { get; set; }
        public string abswift { get; set; }
        public bool abinxrech { get; set; }
        public string abzweck { get; set; }
        public bool abueberw { get; set; }
        public string abpaypal { get; set; }
        public string abwaeh { get; set; }
        public string abci { get; set; }
    }
}
