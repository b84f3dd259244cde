// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The shapes of a slide, back to front. Each Add method places a new shape in front and
    /// names it after its kind and a running number.
    /// </summary>
    public class Shapes : IEnumerable<Shape>
    {
        /// <summary>
        /// The stub's indexer only looks shapes up by name and throws ArgumentException for a
        /// missing one. PowerPoint's Shapes also takes a position number.
        /// </summary>
        private const int AutoShapeAdjustmentCount = 3;
        private readonly List<Shape> _shapes = new List<Shape>();
        private int _nextId = 1;

        public int Count
        {
            get { return _shapes.Count; }
        }

        public Shape this[string name]
        {
            get
            {
                var shape = _shapes.Find(s => s.Name == name);
                if (shape == null)
                {
                    throw new ArgumentException("No shape is named " + name, "name");
                }
                return shape;
            }
        }

        public Shape AddTextbox(MsoTextOrientation orientation, float left, float top, float width, float height)
        {
            var shape = Add(new Shape(this, MsoShapeType.msoTextBox, 0), "TextBox", left, top, width, height);
            shape.AutoShapeType = MsoAutoShapeType.msoShapeRectangle;
            return shape;
        }

        public Shape AddShape(MsoAutoShapeType type, float left, float top, float width, float height)
        {
            var shape = Add(new Shape(this, MsoShapeType.msoAutoShape, AutoShapeAdjustmentCount), "AutoShape", left, top, width, height);
            shape.AutoShapeType = type;
            shape.Fill.Visible = MsoTriState.msoTrue;
            return shape;
        }

        public Shape AddLine(float beginX, float beginY, float endX, float endY)
        {
            // Only the bounding box is kept, so a line drawn right to left or bottom to top loses
            // its direction. PowerPoint keeps it by flipping the line.
            return Add(new Shape(this, MsoShapeType.msoLine, 0), "Line", Math.Min(beginX, endX), Math.Min(beginY, endY), Math.Abs(endX - beginX), Math.Abs(endY - beginY));
        }

        public Shape AddConnector(MsoConnectorType type, float beginX, float beginY, float endX, float endY)
        {
            var shape = AddLine(beginX, beginY, endX, endY);
            shape.ConnectorType = type;
            return shape;
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return _shapes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void SendToBack(Shape shape)
        {
            _shapes.Remove(shape);
            _shapes.Insert(0, shape);
        }

        private Shape Add(Shape shape, string kind, float left, float top, float width, float height)
        {
            // Every shape is named from its kind and one shared counter, so an autoshape is always
            // "AutoShape N" whatever its type. PowerPoint names it after the shape itself.
            shape.Name = kind + " " + _nextId++;
            shape.Left = left;
            shape.Top = top;
            shape.Width = width;
            shape.Height = height;
            _shapes.Add(shape);
            return shape;
        }
    }
}
