/*
 * Maps a COLLADA line for XmlSerializer: origin binds to an origin type, direction to a
 * float-array string, and extra children to Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Line
    {
        [XmlElement(ElementName = "origin")]
        public Grendgine_Collada_Origin Origin;
        [XmlElement(ElementName = "direction")]
        public Grendgine_Collada_Float_Array_String Direction;
        [XmlElement(ElementName ="extra")]
        public Grendgine_Collada_Extra[] Extra;

    }
}
