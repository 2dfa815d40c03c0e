using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Origin
    {
        /// <summary>
        /// The element's text: the point's three floats.
        /// </summary>
        [XmlText()]
        public string Value_As_String;
    }
}
