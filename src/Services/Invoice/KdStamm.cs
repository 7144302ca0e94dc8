/*
 * Holds three integers, two strings and one flag as plain auto-properties, with no checks or
 * defaults beyond the language's own.
 */
namespace BradaVex.Services.Invoice
{
    public class KdStamm
    {
        public int kdnummer { get; set; }
        public int kdbnummer { get; set; }
        public int kdmandbanknr { get; set; }
        public string kdxrechemail { get; set; }
        public string kdleitwegid { get; set; }
        public bool kdxrechohnepdf { get; set;}
    }
}
