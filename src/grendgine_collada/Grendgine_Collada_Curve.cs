/*
 * Maps a curve element for XmlSerializer: the sid and name attributes, one optional child per
 * curve kind (line, circle, ellipse, parabola, hyperbola, nurbs), repeated orient elements as an
 * array and a single origin. A field whose element is absent stays null, and nothing here checks
 * that only one curve kind is present.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace grendgine_collada
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Grendgine_Collada_Curve
    {
        [XmlAttribute("sid")]
        public string sID;
        [XmlAttribute("name")]
        public string Name;
        [XmlElement(ElementName = "line")]
        public Grendgine_Collada_Line Line;
        [XmlElement(ElementName = "circle")]
        public Grendgine_Collada_Circle Circle;
        [XmlElement(ElementName = "ellipse")]
        public Grendgine_Collada_Ellipse Ellipse;
        [XmlElement(ElementName = "parabola")]
        public Grendgine_Collada_Parabola Parabola;
        [XmlElement(ElementName = "hyperbola")]
        public Grendgine_Collada_Hyperbola Hyperbola;
        [XmlElement(ElementName = "nurbs")]
        public Grendgine_Collada_Nurbs Nurbs;
        /// <summary>
        /// Each orient keeps its floats as raw text; nothing here parses them.
        /// </summary>
        [XmlElement(ElementName = "orient")]
        public Grendgine_Collada_Float_Array_String[] Orient;
        [XmlElement(ElementName = "origin")]
        public Grendgine_Collada_Origin Origin;
    }
}
