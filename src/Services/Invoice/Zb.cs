/*
 * Large plain record of auto-properties and no logic. Values are held as ints, bytes, decimals,
 * strings and one nullable DateTime. No value is checked against another, so any combination can
 * be stored.
 */
namespace BradaVex.Services.Invoice
{
    public class Zb
    {
        public int kzmankey { get; set; }
        /// <summary>
        /// kzzb is private, so code outside the class cannot read or set it, and serializers that
        /// work only with public properties leave it out.
        /// </summary>
        private int kzzb { get; set; }
        public string kztext1 { get; set; }
        public string kztext2 { get; set; }
        public string kztexta1 { get; set; }
        public string kztexta2 { get; set; }
        public int kztgreal { get; set; }
        public int kztgintern { get; set; }
        public int kztgstop { get; set; }
        /// <summary>
        /// The decimal properties keep their exact decimal scale, so amounts copied in and out are
        /// not subject to binary floating-point error.
        /// </summary>
        public decimal kzskproz { get; set; }
        public int kzsktage { get; set; }
        /// <summary>
        /// The byte properties can only hold 0 to 255, and assigning a larger int needs an explicit
        /// cast that can overflow.
        /// </summary>
        public byte kzzart { get; set; }
        public byte kzrkreis { get; set; }
        public byte kzvskenn { get; set; }
        public decimal kzversand { get; set; }
        public byte kzvpkenn { get; set; }
        public decimal kzverpack { get; set; }
        public byte kzvikenn { get; set; }
        public decimal kzversich { get; set; }
        public int kzvart { get; set; }
        public byte kznn { get; set; }
        public byte kzbeleg { get; set; }
        public byte kzfactor { get; set; }
        public string kzbem { get; set; }
        public byte kzctrl1 { get; set; }
        public byte kzctrl2 { get; set; }
        public string kzfactzb { get; set; }
        public byte kznolimit { get; set; }
        public string kzkhktext { get; set; }
        public byte kzkasse { get; set; }
        public byte kzvorkasse { get; set; }
        public byte kzmindbetr { get; set; }
        public string kzzugvart { get; set; }
        public byte kzinland { get; set; }
        public byte kzkennwort { get; set; }
        public string kzonltextv { get; set; }
        public byte kznomahn { get; set; }
        /// <summary>
        /// updtime is the only nullable value, so it can record the absence of a time, whereas the
        /// other value types default to 0.
        /// </summary>
        public DateTime? updtime { get; set; }
        public int kzraten { get; set; }
        public byte kzzfrei { get; set; }
        public string kzsperr { get; set; }
        public int kzbezvor { get; set; }
        public string kzrabtyp { get; set; }
        public byte kzdrucker { get; set; }
        public int kzgszb { get; set; }
        public byte kzgebkenn { get; set; }
        public decimal kzgebzahl { get; set; }
        public decimal kzsameinz { get; set; }
        public int kzbank { get; set; }
        public byte kzsktageabfael { get; set; }
        public byte kzparpro { get; set; }
        public int kzmandbanknr { get; set; }
        public string kzuntdidcode { get; set; }
        public string kzbsstornpw { get; set; }
    }
}
