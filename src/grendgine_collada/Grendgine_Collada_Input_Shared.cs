/*
 * Maps an input element's semantic, source, offset and set attributes; offset and set are ints, so
 * an absent attribute leaves 0 and a non-numeric one makes deserialization fail.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Input_Shared
    {
        [XmlAttribute("semantic")]
        public string Semantic;
        [XmlAttribute("source")]
        public string Source;
        [XmlAttribute("offset")]
        public int Offset;
        [XmlAttribute("set")]
        public int Set;
    }
}
