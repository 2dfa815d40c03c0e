/*
 * Maps a COLLADA faces element for XmlSerializer. Count, name and id come from XML attributes. The
 * vcount and p elements bind to int-array string types, and input and extra children fill their
 * arrays.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Faces
    {

        [XmlAttribute("count")]
        public int Count;

        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("id")]
        public string ID;

        /// <summary>
        /// VCount and P are separate lists, each read from its own child element.
        /// </summary>
        [XmlElement(ElementName = "vcount")]
        public Grendgine_Collada_Int_Array_String VCount;

        [XmlElement(ElementName = "p")]
        public Grendgine_Collada_Int_Array_String P;

        [XmlElement(ElementName = "input")]
        public Grendgine_Collada_Input_Shared[] Input;

        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
