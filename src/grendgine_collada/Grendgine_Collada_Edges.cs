/*
 * Maps a COLLADA edges element for XmlSerializer. Count, name and id come from XML attributes, and
 * p holds the index list as an int-array string. Input and extra children fill their arrays
 * directly.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Edges
    {
        /// <summary>
        /// A missing count attribute leaves Count at 0.
        /// </summary>
        [XmlAttribute("count")]
        public int Count;

        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("id")]
        public string ID;

        [XmlElement(ElementName = "p")]
        public Grendgine_Collada_Int_Array_String P;

        [XmlElement(ElementName = "input")]
        public Grendgine_Collada_Input_Shared[] Input;

        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
