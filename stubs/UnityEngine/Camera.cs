// A plain stand-in for the Unity engine, not the engine: a perspective camera at a position looking along +z.
using System;

namespace UnityEngine
{
    public class Camera
    {
        /// <summary>
        /// The scene's main camera, null until the scene sets one.
        /// </summary>
        public static Camera main;

        private Vector3 m_position;
        /// <summary>
        /// Pixels from the image plane's centre per unit of x or y at distance one.
        /// </summary>
        private float m_focal;
        private int m_pixelWidth;
        private int m_pixelHeight;

        /// <param name="fieldOfView">vertical, in degrees</param>
        public Camera(Vector3 position, float fieldOfView, int pixelWidth, int pixelHeight)
        {
            m_position = position;
            m_focal = (float)(pixelHeight / 2.0 / Math.Tan(fieldOfView * Math.PI / 360.0));
            m_pixelWidth = pixelWidth;
            m_pixelHeight = pixelHeight;
        }

        /// <summary>
        /// x and y in pixels from the bottom left, z the distance along the view.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float z = position.z - m_position.z;
            return new Vector3(m_pixelWidth / 2f + (position.x - m_position.x) * m_focal / z,
                m_pixelHeight / 2f + (position.y - m_position.y) * m_focal / z, z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(m_position.x + (position.x - m_pixelWidth / 2f) * position.z / m_focal,
                m_position.y + (position.y - m_pixelHeight / 2f) * position.z / m_focal, m_position.z + position.z);
        }
    }
}
