/*
 * Checks that the grendgine_collada classes map COLLADA geometry elements onto their properties
 * when read by XmlSerializer. Each test parses a small XML fragment under the matching root name.
 * It then checks attributes, child elements, repeated elements read as arrays, and multi-number
 * text kept as a string. Single-quoted XML attributes let the fragments sit in C# verbatim strings
 * without doubled quotes.
 */
using System.IO;
using System.Xml.Serialization;
using grendgine_collada;
using Xunit;

public class ColladaTests : EngineTest
{
	/// <summary>
	/// The XmlRootAttribute supplies the element name, so a type can be read from a fragment whose
	/// root is that element. A root with another name makes Deserialize throw
	/// InvalidOperationException.
	/// </summary>
	static T Read<T>(string root, string xml)
	{
		var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(root));
		return (T)serializer.Deserialize(new StringReader(xml));
	}

	[Fact]
	public void Surfaces_ReadConeTorusAndSweptSurfaceWithTheirCurve()
	{
		Grendgine_Collada_Surfaces s = Read<Grendgine_Collada_Surfaces>("surfaces", @"<surfaces>
			<surface sid='s1' name='Cone'><cone><radius>2.5</radius><angle>30</angle></cone><origin>0 1 0</origin></surface>
			<surface sid='s2'><torus><radius>4 1</radius><extra id='e1' type='note'/></torus><orient>0 0 1 90</orient><orient>1 0 0 45</orient></surface>
			<surface><swept_surface>
				<curve sid='c1'><line><origin>0 0 0</origin><direction>1 0 0</direction></line></curve>
				<direction>0 1 0</direction><axis>0 0 1</axis>
			</swept_surface></surface>
			<extra name='x'/>
		</surfaces>");

		// The three surface elements become three array entries. The trailing extra is read into
		// the surfaces' own Extra and is not counted as a surface.
		Assert.Equal(3, s.Surface.Length);
		Assert.Equal("Cone", s.Surface[0].Name);
		Assert.Equal(2.5f, s.Surface[0].Cone.Radius);
		Assert.Equal(30f, s.Surface[0].Cone.Angle);
		// Values of several numbers, such as origin, are compared through Value_As_String exactly
		// as written. Single numbers such as the cone's radius and angle compare as floats.
		Assert.Equal("0 1 0", s.Surface[0].Origin.Value_As_String);
		Assert.Equal("4 1", s.Surface[1].Torus.Radius.Value_As_String);
		Assert.Equal("note", s.Surface[1].Torus.Extra[0].Type);
		// Repeated orient elements keep document order, so index 1 is the second one, "1 0 0 45".
		Assert.Equal("1 0 0 45", s.Surface[1].Orient[1].Value_As_String);
		Grendgine_Collada_Swept_Surface swept = s.Surface[2].Swept_Surface;
		Assert.Equal("c1", swept.Curve.sID);
		Assert.Equal("1 0 0", swept.Curve.Line.Direction.Value_As_String);
		Assert.Equal("0 0 1", swept.Axis.Value_As_String);
		Assert.Equal("x", s.Extra[0].Name);
	}

	[Fact]
	public void FacesAndEdges_ReadCountsInputsVcountAndP()
	{
		Grendgine_Collada_Faces f = Read<Grendgine_Collada_Faces>("faces", @"<faces count='2' id='f'>
			<input semantic='EDGES' source='#edges' offset='0'/><input semantic='ORIENTATION' offset='1' set='1'/>
			<vcount>3 4</vcount><p>0 1 2 3 4 5 6</p></faces>");
		Grendgine_Collada_Edges e = Read<Grendgine_Collada_Edges>("edges", @"<edges count='1'><input semantic='CURVE' source='#c'/><p>0 1</p></edges>");

		// count, offset and set are attributes read as numbers, while vcount and p keep their
		// text.
		Assert.Equal(2, f.Count);
		Assert.Equal("#edges", f.Input[0].Source);
		Assert.Equal(1, f.Input[1].Offset);
		Assert.Equal(1, f.Input[1].Set);
		Assert.Equal("3 4", f.VCount.Value_As_String);
		Assert.Equal("0 1 2 3 4 5 6", f.P.Value_As_String);
		Assert.Equal("CURVE", e.Input[0].Semantic);
		Assert.Equal("0 1", e.P.Value_As_String);
	}

	[Fact]
	public void Curves_ReadEachKindOfCurve()
	{
		Grendgine_Collada_Curves c = Read<Grendgine_Collada_Curves>("curves", @"<curves>
			<curve><circle><radius>1.5</radius></circle></curve>
			<curve><ellipse><radius>2 1</radius></ellipse></curve>
			<curve><parabola><focal>0.25</focal></parabola></curve>
			<curve><hyperbola><radius>3 2</radius></hyperbola></curve>
			<curve><nurbs degree='3' closed='true'><source id='cv'/><control_vertices><input semantic='POSITION' source='#cv'/></control_vertices></nurbs></curve>
		</curves>");
		Grendgine_Collada_Surface_Curves sc = Read<Grendgine_Collada_Surface_Curves>("surface_curves", "<surface_curves><curve name='u'/></surface_curves>");
		Grendgine_Collada_Cylinder_B_Rep cylinder = Read<Grendgine_Collada_Cylinder_B_Rep>("cylinder", "<cylinder><radius>1 1</radius></cylinder>");

		// The same radius element reads as one float inside circle but as a two-number string
		// inside ellipse and hyperbola, so each curve kind has its own type.
		Assert.Equal(1.5f, c.Curve[0].Circle.Radius);
		Assert.Equal("2 1", c.Curve[1].Ellipse.Radius.Value_As_String);
		Assert.Equal(0.25f, c.Curve[2].Parabola.Focal);
		Assert.Equal("3 2", c.Curve[3].Hyperbola.Radius.Value_As_String);
		Grendgine_Collada_Nurbs n = c.Curve[4].Nurbs;
		Assert.Equal(3, n.Degree);
		// The degree and closed attributes come back typed, as the integer 3 and the boolean true.
		Assert.True(n.Closed);
		Assert.Equal("cv", n.Source[0].ID);
		Assert.Equal("POSITION", n.Control_Vertices.Input[0].Semantic);
		Assert.Equal("u", sc.Curve[0].Name);
		Assert.Equal("1 1", cylinder.Radius.Value_As_String);
	}
}
