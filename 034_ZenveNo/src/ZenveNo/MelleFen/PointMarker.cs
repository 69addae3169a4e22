/*
 * Draws a single chart marker at its screen position as a shape built from line geometry, and
 * tests mouse hits against it. UpdateParent creates the ColoredLineBuffer on the parent's Direct3D
 * device and registers it for disposal. UpdateUi then picks a PrimitiveMesh for the PointType and
 * fills the buffer at the current ScreenPosition, together with the alignment offset, and Render
 * hands the buffer to the drawing strategy. The alignment offset in translation is shared by
 * drawing and HitTest, and both read ScreenPosition under a lock on the instance.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Rendering.Lines;
using Geometry;
using Direct3DRendering;
using System.Windows.Forms;

namespace ZenveNo.MelleFen
{
    public class PointMarker : Marker
    {
        /// <summary>
        /// Unit offset chosen from the alignment. X is 1 for the left column, 0 for center and -1
        /// for right. Y is 1 for the top row, 0 for middle and -1 for bottom. It is used both when
        /// building the shape and when placing the hit rectangle.
        /// </summary>
        Vector3 translation = new Vector3();
        /// <summary>
        /// One-element vertex array, refilled on each UpdateUi so BuildLines receives the marker
        /// position as an array.
        /// </summary>
        Vector3[] pos = new Vector3[1];
        PrimitiveMesh graphPoint;

        PointType type;
        int size;
        /// <summary>
        /// Line buffer bound to the device of the current parent; it is replaced on each
        /// UpdateParent and released through the disposable list.
        /// </summary>
        ColoredLineBuffer sprite;

        ContentAlignment alignment;
        /// <summary>
        /// Sets each axis with its own switch and then stores the alignment. For example,
        /// BottomRight gives (-1, -1) and MiddleCenter gives (0, 0). A value outside the nine cases
        /// leaves translation unchanged.
        /// </summary>
        private void SpriteAlignment_setV2(ContentAlignment e)
        {
            switch (e)
            {
                case ContentAlignment.TopLeft:
                    translation.X = 1.0f;
                    break;
                case ContentAlignment.MiddleLeft:
                    translation.X = 1.0f;
                    break;
                case ContentAlignment.BottomLeft:
                    translation.X = 1.0f;
                    break;
                case ContentAlignment.TopCenter:
                    translation.X = 0.0f;
                    break;
                case ContentAlignment.MiddleCenter:
                    translation.X = 0.0f;
                    break;
                case ContentAlignment.BottomCenter:
                    translation.X = 0.0f;
                    break;
                case ContentAlignment.TopRight:
                    translation.X = -1.0f;
                    break;
                case ContentAlignment.MiddleRight:
                    translation.X = -1.0f;
                    break;
                case ContentAlignment.BottomRight:
                    translation.X = -1.0f;
                    break;
            }

            switch (e)
            {
                case ContentAlignment.TopLeft:
                    translation.Y = 1.0f;
                    break;
                case ContentAlignment.TopCenter:
                    translation.Y = 1.0f;
                    break;
                case ContentAlignment.TopRight:
                    translation.Y = 1.0f;
                    break;
                case ContentAlignment.MiddleLeft:
                    translation.Y = 0.0f;
                    break;
                case ContentAlignment.MiddleCenter:
                    translation.Y = 0.0f;
                    break;
                case ContentAlignment.MiddleRight:
                    translation.Y = 0.0f;
                    break;
                case ContentAlignment.BottomLeft:
                    translation.Y = -1.0f;
                    break;
                case ContentAlignment.BottomCenter:
                    translation.Y = -1.0f;
                    break;
                case ContentAlignment.BottomRight:
                    translation.Y = -1.0f;
                    break;
            }
            alignment = e;
        }

        internal PointMarker(Chart parent, bool xPositionMoveable, bool yPositionMoveable, ContentAlignment alignment)
            : base(parent, xPositionMoveable, yPositionMoveable)
        {
            // UpdateParent must run before any UpdateUi because it creates sprite. The alignment
            // parameter hides the field of the same name; SpriteAlignment_setV2 stores it.
            size = 5;
            UpdateParent(parent);
            SpriteAlignment_setV2(alignment);
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            sprite.SetVertexColor(color);
            Point pt;
            // The position is read under the same lock HitTest takes.
            lock (this)
            {
                pt = ScreenPosition;
                pos[0] = new Vector3(pt.X, pt.Y, 0);
            }
            parent.GetDirect3DSupport().Device();
            graphPoint = null;

            // The mesh is rebuilt from the current PointType on every call.
            switch (type)
            {
                case PointType.FilledCircle:
                    graphPoint = PrimitiveMesh.CreateDisc(10);
                    break;
                case PointType.FilledSquare:
                    graphPoint = PrimitiveMesh.CreateQuad();
                    break;
                case PointType.FilledTriangleUp:
                    graphPoint = PrimitiveMesh.CreateTriangle();
                    break;
                case PointType.FilledTriangleDown:
                    graphPoint = PrimitiveMesh.CreateFlippedTriangle();
                    break;
                case PointType.LineCircle:
                    graphPoint = PrimitiveMesh.CreateCircleOutline(10);
                    break;
                case PointType.LineSquare:
                    graphPoint = PrimitiveMesh.CreateQuadOutline();
                    break;
                case PointType.LineTriangleUp:
                    graphPoint = PrimitiveMesh.CreateTriangleOutline();
                    break;
                case PointType.LineTriangleDown:
                    graphPoint = PrimitiveMesh.CreateFlippedTriangleOutline();
                    break;
                case PointType.Cross:
                    graphPoint = PrimitiveMesh.CreateCrossedQuad();
                    break;
            }

            // Passes half the size (2.5 for the default of 5), the single position and the
            // alignment offset.
            sprite.BuildLines(graphPoint, size / 2.0f, pos, translation);
        }
  
        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            base.Render(drawingStrategy);
            sprite.Accept(drawingStrategy);
        }



        internal override bool HitTest(Point Location)
        {
            lock (this)
            {
                // The cast applies only to (translation - 1), and the integer division by 2
                // truncates. With size 5, left/top gives 0, center/middle gives -1*5/2 = -2, and
                // right/bottom gives -2*5/2 = -5. The size-by-size rectangle therefore starts at,
                // straddles, or ends at ScreenPosition.
                Point translationPoint = new Point((int)(translation.X - 1) * size / 2, (int)(translation.Y - 1) * size / 2);
                Point pt = ScreenPosition;

                pt.Offset(translationPoint);

                Rectangle rect = new Rectangle(pt.X, pt.Y, size, size);
                return rect.Contains(Location);
            }

        }

        /// <summary>
        /// Unregisters sprite and drops the arrays. UpdateUi dereferences both, so it must not run
        /// after disposal.
        /// </summary>
        protected override void DoDispose()
        {
            base.DoDispose();
            RemoveDisposable(sprite);
            sprite = null;
            pos = null;
        }

        internal override void UpdateParent(Chart parent)
        {
            // The host comes from the new parent. The old sprite is unregistered and a new buffer
            // is created on that host's device, so the marker is drawn on the device of the chart
            // it now belongs to.
            Direct3DRenderHost form = parent.GetDirect3DSupport();
            base.UpdateParent(parent);
            RemoveDisposable(sprite);
            sprite = new ColoredLineBuffer(form.Device());
            AddDisposable(sprite);
        }


        /// <summary>
        /// Tamaño en píxeles del marcador
        /// </summary>
        public int PointSize
        {
            get { return size; }
            // Unlike PointType, this does not set uiChanged. HitTest uses the new size at once,
            // while the drawn shape uses it at the next UpdateUi.
            set { size = value; }
        }

        /// <summary>
        /// Tipo de marcador a dibujar
        /// </summary>
        public PointType PointType
        {
            get { return type; }
            set
            {
                type = value;
                // Sets uiChanged; the mesh for the new type is only chosen inside UpdateUi.
                uiChanged = true;
            }
        }
    }
}
