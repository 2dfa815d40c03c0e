/*
 * Maps COLLADA surface curves for XmlSerializer; repeated curve children bind directly to Curve
 * and extra children to Extra.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Surface_Curves
    {

        [XmlElement(ElementName = "curve")]
        public Grendgine_Collada_Curve[] Curve;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
