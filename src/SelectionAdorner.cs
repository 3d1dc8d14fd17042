/*
 * Draws a filled Rectangle of a given size over the adorned element and lets callers shift it by
 * an X and Y offset. GetDesiredTransform applies the offset as a translation added after the base
 * adorner transform. Every offset change asks the enclosing AdornerLayer to update so the new
 * position is drawn. Measure and arrange pass straight through to the rectangle.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App
{
    public sealed class SelectionAdorner : Adorner
    {
        double offsetX;
        double offsetY;
        Rectangle rectangle;
        public SelectionAdorner(UIElement uiElement, Size size, Brush fill) : base(uiElement)
        {
            Rectangle rect = new Rectangle();
            rect.Fill = fill;
            rect.Width = size.Width;
            rect.Height = size.Height;
            // Whether the rectangle takes hit tests is read from ResourceData.
            rect.IsHitTestVisible = ResourceData.ReadInt32(504) != 0;
            rectangle = rect;
        }

        /// <summary>
        /// The translation is added after the base transform, so the offsets move the rectangle
        /// from where the adorner would otherwise be placed.
        /// </summary>
        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup generalTransformGroup = TransformGroupFactory.Call();
            generalTransformGroup.Children.Add(base.GetDesiredTransform(transform));
            generalTransformGroup.Children.Add(TranslateTransformFactory.Call(offsetX, offsetY));
            return generalTransformGroup;
        }
        public Double OffsetX
        {
            get
            {
                return offsetX;
            }
            set
            {
                offsetX = value;
                UpdateLayer();
            }
        }
        /// <summary>
        /// Sets both offsets with a single layer update instead of one per offset.
        /// </summary>
        public void SetOffset(Double x, Double y)
        {
            offsetX = x;
            offsetY = y;
            UpdateLayer();
        }
        public Double OffsetY
        {
            get
            {
                return offsetY;
            }
            set
            {
                offsetY = value;
                UpdateLayer();
            }
        }
        protected override Size MeasureOverride(Size constraint)
        {
            ElementMeasurer.Invoke(rectangle, constraint);
            return DesiredSizeGetter.Invoke(rectangle);
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            ElementArranger.Invoke(rectangle, new Rect(finalSize));
            return finalSize;
        }
        /// <summary>
        /// Returns the rectangle for any index; the child count is read from ResourceData.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            return rectangle;
        }
        protected override int VisualChildrenCount
        {
            get { return ResourceData.ReadInt32(500); }
        }
        /// <summary>
        /// Does nothing until the adorner is inside an AdornerLayer, so offsets set earlier apply
        /// only at the next layout.
        /// </summary>
        private void UpdateLayer()
        {
            AdornerLayer adornerLayer = ParentGetter.Call(this) as AdornerLayer;
            if (adornerLayer != null)
            {
                adornerLayer.Update(AdornedElement);
            }
        }
    }
}
