/*
 * Maps a COLLADA ellipse for XmlSerializer: its radius element binds to a float-array string type
 * and extra children to Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Ellipse
    {

        [XmlElement(ElementName = "radius")]
        public Grendgine_Collada_Float_Array_String Radius;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
