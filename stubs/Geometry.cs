// Stand-in for FlatRedBall's math and shapes (FlatRedBall.Math, FlatRedBall.Math.Geometry): not
// the real library. Shapes collide and push each other out for real, and shape files are read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace FlatRedBall.Math
{
    /// <summary>
    /// This stub's list is a plain List&lt;T&gt;, so an item does not know which lists hold it;
    /// FlatRedBall's own PositionedObjectList is an attachable list whose items keep track of the
    /// lists they belong to.
    /// </summary>
    public class PositionedObjectList<T> : List<T> where T : PositionedObject
    {
        public PositionedObjectList() { }

        public PositionedObjectList(int capacity) : base(capacity) { }
    }
}

namespace FlatRedBall.Math.Geometry
{
    /// <summary>
    /// X and Y are the centre, ScaleX and ScaleY the half sizes. A collision first brings each
    /// attached shape to where its parent is now, so it tests this frame's positions.
    /// </summary>
    public class AxisAlignedRectangle : PositionedObject
    {
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public Color Color { get; set; }

        public bool CollideAgainst(AxisAlignedRectangle other)
        {
            UpdateDependencies();
            other.UpdateDependencies();
            return System.Math.Abs(X - other.X) < ScaleX + other.ScaleX &&
                System.Math.Abs(Y - other.Y) < ScaleY + other.ScaleY;
        }

        public bool CollideAgainst(Polygon polygon)
        {
            float pushX, pushY;
            return Separation(polygon, out pushX, out pushY);
        }

        public bool CollideAgainstMove(AxisAlignedRectangle other, float thisMass, float otherMass)
        {
            if (!CollideAgainst(other))
                return false;
            float dx = X - other.X;
            float dy = Y - other.Y;
            float overlapX = ScaleX + other.ScaleX - System.Math.Abs(dx);
            float overlapY = ScaleY + other.ScaleY - System.Math.Abs(dy);
            if (overlapX < overlapY)
                Separate(other, dx < 0 ? -overlapX : overlapX, 0, thisMass, otherMass);
            else
                Separate(other, 0, dy < 0 ? -overlapY : overlapY, thisMass, otherMass);
            return true;
        }

        public bool CollideAgainstMove(Polygon polygon, float thisMass, float otherMass)
        {
            float pushX, pushY;
            if (!Separation(polygon, out pushX, out pushY))
                return false;
            Separate(polygon, pushX, pushY, thisMass, otherMass);
            return true;
        }

        /// <summary>
        /// Moves this shape by push and the other back, each by the other's share of the mass.
        /// </summary>
        private void Separate(PositionedObject other, float pushX, float pushY, float thisMass, float otherMass)
        {
            float thisShare = otherMass / (thisMass + otherMass);
            float otherShare = thisMass / (thisMass + otherMass);
            MoveBy(pushX * thisShare, pushY * thisShare);
            other.MoveBy(-pushX * otherShare, -pushY * otherShare);
        }

        /// <summary>
        /// Separating axis test against a convex polygon: true when they overlap on every axis,
        /// with the shortest push that moves this rectangle out.
        /// </summary>
        private bool Separation(Polygon polygon, out float pushX, out float pushY)
        {
            pushX = 0;
            pushY = 0;
            UpdateDependencies();
            polygon.UpdateDependencies();
            List<float[]> points = polygon.AbsolutePoints();
            List<float[]> axes = new List<float[]> { new float[] { 1, 0 }, new float[] { 0, 1 } };
            for (int i = 0; i < points.Count; i++)
            {
                float[] a = points[i];
                float[] b = points[(i + 1) % points.Count];
                float length = (float)System.Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
                if (length > 0)
                    axes.Add(new float[] { (a[1] - b[1]) / length, (b[0] - a[0]) / length });
            }

            float smallest = float.MaxValue;
            foreach (float[] axis in axes)
            {
                float centre = X * axis[0] + Y * axis[1];
                float reach = ScaleX * System.Math.Abs(axis[0]) + ScaleY * System.Math.Abs(axis[1]);
                float min = float.MaxValue, max = float.MinValue;
                foreach (float[] point in points)
                {
                    float projection = point[0] * axis[0] + point[1] * axis[1];
                    min = System.Math.Min(min, projection);
                    max = System.Math.Max(max, projection);
                }
                float outBelow = centre + reach - min;
                float outAbove = max - (centre - reach);
                if (outBelow <= 0 || outAbove <= 0)
                    return false;
                float push = outBelow < outAbove ? -outBelow : outAbove;
                if (System.Math.Abs(push) < smallest)
                {
                    smallest = System.Math.Abs(push);
                    pushX = axis[0] * push;
                    pushY = axis[1] * push;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// A closed polygon whose points are relative to its position.
    /// </summary>
    public class Polygon : PositionedObject
    {
        internal List<float[]> Points = new List<float[]>();

        public bool Visible { get; set; } = true;

        internal List<float[]> AbsolutePoints()
        {
            List<float[]> points = new List<float[]>();
            foreach (float[] point in Points)
                points.Add(new float[] { X + point[0], Y + point[1] });
            return points;
        }
    }

    public class Circle : PositionedObject
    {
        public float Radius { get; set; } = 1;
        public bool Visible { get; set; } = true;
    }

    public class ShapeCollection
    {
        public PositionedObjectList<AxisAlignedRectangle> AxisAlignedRectangles { get; } = new PositionedObjectList<AxisAlignedRectangle>();
        public PositionedObjectList<Polygon> Polygons { get; } = new PositionedObjectList<Polygon>();
        public PositionedObjectList<Circle> Circles { get; } = new PositionedObjectList<Circle>();

        public void AddToManagers()
        {
            ShapeManager.Shapes.AddRange(AxisAlignedRectangles);
            ShapeManager.Shapes.AddRange(Polygons);
            ShapeManager.Shapes.AddRange(Circles);
        }

        public void RemoveFromManagers()
        {
            foreach (AxisAlignedRectangle rectangle in AxisAlignedRectangles)
                ShapeManager.Shapes.Remove(rectangle);
            foreach (Polygon polygon in Polygons)
                ShapeManager.Shapes.Remove(polygon);
            foreach (Circle circle in Circles)
                ShapeManager.Shapes.Remove(circle);
        }

        /// <summary>
        /// Reads a shape file: plain XML, one element per shape in file order.
        /// </summary>
        internal static ShapeCollection FromFile(string path)
        {
            ShapeCollection shapes = new ShapeCollection();
            foreach (XElement element in XDocument.Load(path).Root.Elements())
            {
                float x = Number(element, "X"), y = Number(element, "Y");
                switch (element.Name.LocalName)
                {
                    case "AxisAlignedRectangle":
                        shapes.AxisAlignedRectangles.Add(new AxisAlignedRectangle
                        {
                            X = x, Y = y, ScaleX = Number(element, "ScaleX"), ScaleY = Number(element, "ScaleY")
                        });
                        break;
                    case "Polygon":
                        Polygon polygon = new Polygon { X = x, Y = y };
                        foreach (string point in ((string)element.Attribute("Points")).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] xy = point.Split(',');
                            polygon.Points.Add(new float[] { Parse(xy[0]), Parse(xy[1]) });
                        }
                        shapes.Polygons.Add(polygon);
                        break;
                    case "Circle":
                        shapes.Circles.Add(new Circle { X = x, Y = y, Radius = Number(element, "Radius") });
                        break;
                    default:
                        throw new FormatException(path + ": unknown shape " + element.Name.LocalName);
                }
            }
            return shapes;
        }

        private static float Number(XElement element, string name)
        {
            return Parse((string)element.Attribute(name));
        }

        private static float Parse(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    public static class ShapeManager
    {
        internal static List<PositionedObject> Shapes = new List<PositionedObject>();

        internal static void Reset()
        {
            Shapes = new List<PositionedObject>();
        }

        public static AxisAlignedRectangle AddAxisAlignedRectangle()
        {
            AxisAlignedRectangle rectangle = new AxisAlignedRectangle();
            Shapes.Add(rectangle);
            return rectangle;
        }

        public static void Remove(AxisAlignedRectangle rectangle)
        {
            Shapes.Remove(rectangle);
        }
    }
}
