/*
 * Maps a COLLADA parabola for XmlSerializer: focal binds as a single float and extra children to
 * Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Parabola
    {
        [XmlElement(ElementName = "focal")]
        public float Focal;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
