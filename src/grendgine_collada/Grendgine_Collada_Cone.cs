/*
 *  <xs:complexType name = "Cone">
 *      <xs:sequence>
 *          <xs:element name="radius" type="float" />
            <xs:element name="angle" type="float" />
            <xs:element minOccurs="0" maxOccurs="unbounded" name="extra" type="extra" />
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Cone
    {
        /// <summary>
        /// Per the schema above, radius and angle are single floats, and either one missing leaves
        /// 0.
        /// </summary>
        [XmlElement(ElementName = "radius")]
        public float Radius;
        [XmlElement(ElementName = "angle")]
        public float Angle;
        [XmlElement(ElementName = "extra")]
        public Grendgine_Collada_Extra[] Extra;
    }
}
