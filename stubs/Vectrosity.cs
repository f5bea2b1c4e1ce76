// Stand-in for the Vectrosity Asset Store package: VectorLine, a line of screen points that stays
// on screen, visible to the host in VectorLine.lines, until it is destroyed. Not the package.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
	public enum LineType { Continuous }
	public enum Joins { Fill, Weld }

	public class VectorLine
	{
		/// <summary>The lines on screen.</summary>
		public static readonly List<VectorLine> lines = new List<VectorLine>();
		public string name;
		public List<Vector2> points2;
		public float lineWidth;
		public Color color = Color.white;
		public int endPointsUpdate;

		public VectorLine(string name, List<Vector2> points, object material, float width, LineType lineType, Joins joins)
		{
			this.name = name;
			points2 = points;
			lineWidth = width;
			lines.Add(this);
		}

		/// <summary>Nothing is rendered here: a line shows its points2 as they are.</summary>
		public void Draw() { }

		public static void Destroy(List<VectorLine> toDestroy)
		{
			foreach (var line in toDestroy) lines.Remove(line);
		}
	}
}
