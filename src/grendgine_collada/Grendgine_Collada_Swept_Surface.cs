/*
 * Maps a COLLADA swept surface for XmlSerializer. It binds a single curve and an origin, plus
 * direction and axis elements as float-array strings. Extra children fill Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Swept_Surface
    {
        /// <summary>
        /// Curve is a single element here, unlike the Curve arrays in the curves types.
        /// </summary>
        [XmlElement(ElementName = "curve")]
        public Grendgine_Collada_Curve Curve;
        [XmlElement(ElementName = "origin")]
        public Grendgine_Collada_Origin Origin;
        [XmlElement(ElementName = "direction")]
        public Grendgine_Collada_Float_Array_String Direction;
        [XmlElement(ElementName = "axis")]
        public Grendgine_Collada_Float_Array_String Axis;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
