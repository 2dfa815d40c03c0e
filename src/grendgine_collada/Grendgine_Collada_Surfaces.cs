/*
 * Maps a COLLADA surfaces element for XmlSerializer; repeated surface children bind directly to
 * Surface and extra children to Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Surfaces
    {
        [XmlElement(ElementName = "surface")]
        public Grendgine_Collada_Surface[] Surface;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
