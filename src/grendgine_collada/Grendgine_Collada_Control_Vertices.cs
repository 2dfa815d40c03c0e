/*
 * XML-bound holder: XmlSerializer fills Input from each input child element and Extra from each
 * extra child, one array item per repeated element.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Control_Vertices
    {
        [XmlElement(ElementName = "input")]
        public Grendgine_Collada_Input_Shared[] Input;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
