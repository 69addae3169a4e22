using System;
using System.Windows;
using System.Windows.Media.Media3D;

namespace ZenveNo.PelviLio.Tools3D
{
    /// <summary>
    /// The transform from world space to the pixels of a Viewport3D: the camera's view, its
    /// projection, then the homogeneous [-1, 1] square onto the viewport rectangle. A point run
    /// through it by Matrix3D.Transform gets its pixel position in X and Y and its depth in Z
    /// (growing away from the camera).
    /// </summary>
    internal static class MathUtils
    {
        /// <summary>
        /// Before layout (no camera or an empty viewport) there is no such transform: success is
        /// false and the identity is returned.
        /// </summary>
        public static Matrix3D TryWorldToViewportTransform(Viewport3DVisual visual, out bool success)
        {
            success = false;
            if (visual == null || visual.Camera == null)
            {
                return Matrix3D.Identity;
            }
            Rect viewport = visual.Viewport;
            if (viewport.IsEmpty || viewport.Width <= 0 || viewport.Height <= 0)
            {
                return Matrix3D.Identity;
            }
            Camera camera = visual.Camera;
            Matrix3D result = GetViewMatrix(camera);
            result.Append(GetProjectionMatrix(camera, viewport.Width / viewport.Height));
            result.Append(GetHomogeneousToViewportTransform(viewport));
            success = true;
            return result;
        }

        private static Matrix3D GetViewMatrix(Camera camera)
        {
            Matrix3D result = Matrix3D.Identity;
            // A transform set on the camera moves the camera, so the world moves the other way.
            if (camera.Transform != null)
            {
                Matrix3D cameraTransform = camera.Transform.Value;
                if (cameraTransform.HasInverse)
                {
                    cameraTransform.Invert();
                    result = cameraTransform;
                }
            }
            MatrixCamera matrixCamera = camera as MatrixCamera;
            if (matrixCamera != null)
            {
                result.Append(matrixCamera.ViewMatrix);
                return result;
            }
            ProjectionCamera projectionCamera = (ProjectionCamera)camera;
            // Right-handed look-at: the camera looks down its own -Z axis.
            Vector3D zAxis = -projectionCamera.LookDirection;
            zAxis.Normalize();
            Vector3D xAxis = Vector3D.CrossProduct(projectionCamera.UpDirection, zAxis);
            xAxis.Normalize();
            Vector3D yAxis = Vector3D.CrossProduct(zAxis, xAxis);
            Vector3D position = (Vector3D)projectionCamera.Position;
            result.Append(new Matrix3D(
                xAxis.X, yAxis.X, zAxis.X, 0,
                xAxis.Y, yAxis.Y, zAxis.Y, 0,
                xAxis.Z, yAxis.Z, zAxis.Z, 0,
                -Vector3D.DotProduct(xAxis, position), -Vector3D.DotProduct(yAxis, position), -Vector3D.DotProduct(zAxis, position), 1));
            return result;
        }

        private static Matrix3D GetProjectionMatrix(Camera camera, double aspectRatio)
        {
            MatrixCamera matrixCamera = camera as MatrixCamera;
            if (matrixCamera != null)
            {
                return matrixCamera.ProjectionMatrix;
            }
            ProjectionCamera projectionCamera = (ProjectionCamera)camera;
            double near = projectionCamera.NearPlaneDistance;
            double far = projectionCamera.FarPlaneDistance;
            PerspectiveCamera perspectiveCamera = camera as PerspectiveCamera;
            if (perspectiveCamera != null)
            {
                // FieldOfView is the horizontal angle in degrees; the vertical scale follows from
                // the aspect ratio. Depth runs from 0 at the near plane towards 1 far away.
                double xScale = 1.0 / Math.Tan(perspectiveCamera.FieldOfView * Math.PI / 360.0);
                double yScale = aspectRatio * xScale;
                double m33 = double.IsPositiveInfinity(far) ? -1.0 : far / (near - far);
                double m43 = double.IsPositiveInfinity(far) ? -near : near * far / (near - far);
                return new Matrix3D(
                    xScale, 0, 0, 0,
                    0, yScale, 0, 0,
                    0, 0, m33, -1,
                    0, 0, m43, 0);
            }
            OrthographicCamera orthographicCamera = (OrthographicCamera)camera;
            double width = orthographicCamera.Width;
            double height = width / aspectRatio;
            return new Matrix3D(
                2.0 / width, 0, 0, 0,
                0, 2.0 / height, 0, 0,
                0, 0, 1.0 / (near - far), 0,
                0, 0, near / (near - far), 1);
        }

        private static Matrix3D GetHomogeneousToViewportTransform(Rect viewport)
        {
            // X from [-1, 1] to the viewport's width, Y likewise but downwards, as screen Y grows.
            double scaleX = viewport.Width / 2;
            double scaleY = viewport.Height / 2;
            return new Matrix3D(
                scaleX, 0, 0, 0,
                0, -scaleY, 0, 0,
                0, 0, 1, 0,
                viewport.X + scaleX, viewport.Y + scaleY, 0, 1);
        }
    }
}
