/*
 * Serialized as a "Result" element holding the inherited Version, SeiteVor and a list of AEL
 * items.
 */
using BradaVex.Models;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradaVex.Results
{
    [XmlRoot(ElementName = "Result")]
    public class ListOfAEL : BradaVex.Results.Base
    {
        public int SeiteVor { get; set; }
        public List<AEL> Data { get; set; }
    }
}
