/*
 * Maps a surface element for XmlSerializer: sid and name, one optional child per surface kind
 * (cone, torus, swept_surface, cylinder), repeated orient elements kept as raw float text, and one
 * origin. Absent children stay null; the cylinder element binds to the B-Rep cylinder type.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Surface
    {
        [XmlAttribute("sid")]
        public string sID;
        [XmlAttribute("name")]
        public string Name;
        [XmlElement(ElementName = "cone")]
        public Grendgine_Collada_Cone Cone;
        [XmlElement(ElementName = "torus")]
        public Grendgine_Collada_Torus Torus;
        [XmlElement(ElementName = "swept_surface")]
        public Grendgine_Collada_Swept_Surface Swept_Surface;
        [XmlElement(ElementName = "cylinder")]
        public Grendgine_Collada_Cylinder_B_Rep Cylinder;
        [XmlElement(ElementName = "orient")]
        public Grendgine_Collada_Float_Array_String[] Orient;
        [XmlElement(ElementName = "origin")]
        public Grendgine_Collada_Origin Origin;
    }
}
