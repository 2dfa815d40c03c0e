/*
 * Maps a COLLADA NURBS curve for XmlSerializer. Degree and closed are read from attributes, and
 * source children fill an array. One control_vertices element and any extra children are also
 * bound.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Nurbs
    {
        [XmlAttribute("degree")]
        public int Degree;
        /// <summary>
        /// Parsed as an XML boolean attribute, so a missing attribute leaves Closed false.
        /// </summary>
        [XmlAttribute("closed")]
        public bool Closed;
        [XmlElement(ElementName = "source")]
        public Grendgine_Collada_Source[] Source;
        [XmlElement(ElementName="control_vertices")]
        public Grendgine_Collada_Control_Vertices Control_Vertices;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;

    }
}
