/*
 *  <xs:complexType name = "circle">
        <xs:sequence>
            <xs:element name="radius" type="float" />
            <xs:element minOccurs="0" maxOccurs="unbounded" name="extra" type="extra" />
 */

using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Circle
    {

        /// <summary>
        /// Per the schema above, radius is a single float here, unlike ellipse. A missing radius
        /// leaves 0.
        /// </summary>
        [XmlElement(ElementName = "radius")]
        public float Radius;
        /// <summary>
        /// Repeated extra children collect into this array in document order.
        /// </summary>
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
