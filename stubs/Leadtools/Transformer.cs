// Stands in for LEADTOOLS' Leadtools.WinForms.Transformer: maps points and rectangles between the
// viewer's client (physical) pixels and the image's (logical) pixels through the viewer's
// Transform matrix, which maps image to client.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.WinForms
{
    public class Transformer
    {
        private readonly Matrix moTransform;

        public Transformer(Matrix poTransform)
        {
            moTransform = poTransform;
        }

        public PointF PointToLogical(PointF poPoint)
        {
            PointF[] laPoints = { poPoint };
            using (Matrix loInverse = moTransform.Clone())
            {
                loInverse.Invert();
                loInverse.TransformPoints(laPoints);
            }
            return laPoints[0];
        }

        public RectangleF RectangleToLogical(RectangleF poRect)
        {
            PointF loA = PointToLogical(poRect.Location);
            PointF loB = PointToLogical(new PointF(poRect.Right, poRect.Bottom));
            return RectangleF.FromLTRB(System.Math.Min(loA.X, loB.X), System.Math.Min(loA.Y, loB.Y),
                System.Math.Max(loA.X, loB.X), System.Math.Max(loA.Y, loB.Y));
        }
    }
}
