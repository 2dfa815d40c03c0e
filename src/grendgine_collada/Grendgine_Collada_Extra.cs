/*
 * XML-bound holder of an extra element's id, name and type attributes; child content of the
 * element is not mapped and is skipped on load.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Extra
    {
        [XmlAttribute("id")]
        public string ID;
        [XmlAttribute("name")]
        public string Name;
        [XmlAttribute("type")]
        public string Type;
    }
}
