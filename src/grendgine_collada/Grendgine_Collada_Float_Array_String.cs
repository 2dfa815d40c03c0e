using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Float_Array_String
    {
        /// <summary>
        /// The element's text: floats separated by white space.
        /// </summary>
        [XmlText()]
        public string Value_As_String;
    }
}
