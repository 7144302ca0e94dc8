namespace BradaVex.Models
{
    /// <summary>
    /// A business area (Geschäftsbereich): its key and its text.
    /// </summary>
    public class KOGESBER
    {
        public int KOGKENN { get; set; }
        public string KOGTEXT { get; set; }
    }
}
